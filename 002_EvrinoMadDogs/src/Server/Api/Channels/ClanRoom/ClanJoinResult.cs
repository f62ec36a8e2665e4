/*
 * Outcome of joining a clan, with hex codes numbered in order from zero for Success through
 * NoClan.
 */
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	public enum ClanJoinResult
	{
		Success 			= 0x00000000,
		Error 				= 0x00000001,
		RequestSent			= 0x00000002,
		AlreadyInClan		= 0x00000003,
		InviteRequired		= 0x00000004,
		RequirementFailed	= 0x00000005,
		NoRoom				= 0x00000006,
		NoClan				= 0x00000007
	}
}

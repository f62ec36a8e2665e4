/*
 * Outcome of promoting a clan member, where zero is Success.
 */
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	public enum ClanPromoteResult
	{
		Success				= 0,
		Error 				= 1,
		MemberGone 			= 2,
		NoRights 			= 3,
		WrongRank			= 4
	}
}

/*
 * Outcome of a clan invite; unlike its sibling result enums, zero here is Error, not success.
 */
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	public enum ClanInviteResult
	{
		Error 				= 0,
		AlreadyInClan 		= 1,
		NoRights 			= 2,
		NoRoom				= 3,
		Joined				= 4,
		Invited				= 5
	}
}

/*
 * Outcome of posting a clan message, where zero is Success.
 */
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	public enum ClanPostMessageResult
	{
		Success 			= 0,
		Error 				= 1,
		NoRights			= 2,
		InvalidMessage		= 3,
	}
}

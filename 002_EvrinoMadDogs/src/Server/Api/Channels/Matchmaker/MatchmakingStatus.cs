/*
 * Matchmaking state codes; None is zero and so the default value.
 */
namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
	public enum MatchmakingStatus
	{
		None = 0x00000000,
		Searching 		= 0x00000001,
		AcceptingMatch 	= 0x00000002,
		PreGame			= 0x00000003
	}
}

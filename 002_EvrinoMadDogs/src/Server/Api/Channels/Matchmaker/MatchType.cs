/*
 * Kind of match, stored as an int; None is zero and so the default value.
 */
namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
	public enum MatchType : int
	{
		None			= 0x00000000,
		TwoPlayers		= 0x00000001,
		Duel			= 0x00000002,
		BotMatch		= 0x00000003,
	}
}

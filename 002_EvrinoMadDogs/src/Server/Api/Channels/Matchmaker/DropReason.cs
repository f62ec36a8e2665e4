/*
 * Reason codes for a matchmaking drop, stored as int values zero through four.
 */
namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
	public enum DropReason : int
	{
		UserRequest		= 0x00000000,
		NotAcceptedMatch= 0x00000001,
		NotConnectedToGame = 0x00000002,
		GameStarted 	= 0x00000003,
		ServerRequest	= 0x00000004,
	}
}

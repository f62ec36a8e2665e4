/*
 * Outcome of challenging an opponent: zero is Ok, and each other value names a distinct refusal
 * reason.
 */
namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
	public enum ChallengeResult
	{
		Ok				= 0x00000000,
		InvalidMatchmakingState			= 0x00000001,
		InvalidOpponentId				= 0x00000002,
		Failed				= 0x00000003,
		OpponentIsNotAcceptingChallenges = 0x00000004,
		OpponentIsBusy					= 0x00000005
	}
}

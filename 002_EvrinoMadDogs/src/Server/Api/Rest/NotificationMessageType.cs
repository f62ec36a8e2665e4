/*
 * Kinds of notification with explicit hex codes from zero to sixteen, covering battles, clan
 * membership, challenges, server messages, leagues, seasons, rewards and purchases; because each
 * value is set explicitly, reordering the lines changes no code.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	public enum NotificationMessageType
	{
		BattleCompleted			= 0x00000000,
		InvitedToClan			= 0x00000001,
		AppliedToClan			= 0x00000002,
		RejectedByClan			= 0x00000003,
		JoinedToClan			= 0x00000004,
		KickedFromClan			= 0x00000005,
		ClanRankChanged			= 0x00000006,
		Challenged				= 0x00000007,
		ServerMessage			= 0x00000008,
		ServerShutdownMessage	= 0x00000009,
		RewardAwarded			= 0x0000000a,
		LeagueChanged			= 0x0000000b,
		SeasonCanceled			= 0x0000000c,
		SeasonFinished			= 0x0000000d,
		BattlePassCompleted		= 0x0000000e,
		CrossPromoAwarded		= 0x0000000f,
		InAppPurchaseCompleted	= 0x00000010

	}
}

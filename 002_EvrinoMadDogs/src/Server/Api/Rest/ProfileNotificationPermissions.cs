/*
 * Bit flags for the notifications a profile permits; All sets both bits, giving the value three.
 */
using System;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[Flags]
	public enum ProfileNotificationPermissions
	{
		None			= 0x00000000,
		ClanInvite 		= 0x00000001,
		DuelChallenge	= 0x00000002,
		All				= ClanInvite | DuelChallenge
	}
}

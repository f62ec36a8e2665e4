/*
 * Kinds of clan channel message with explicit hex codes from zero to thirteen; text, membership
 * changes, playcard exchange and chat presence share one sequence.
 */
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	public enum ClanMessageType
	{
		Text				= 0x00000000,
		MessageOfTheDay		= 0x00000001,
		MemberInvited		= 0x00000002,
		MemberJoined		= 0x00000003,
		RequestRejected		= 0x00000004,
		MemberKicked		= 0x00000005,
		MemberPromoted		= 0x00000006,
		MemberDemoted		= 0x00000007,
		JoinRequest			= 0x00000008,
		MemberUpdated		= 0x00000009,
		PlaycardRequest		= 0x0000000a,
		PlaycardDonated		= 0x0000000b,
		ChatJoin			= 0x0000000c,
		ChatPart			= 0x0000000d
	}
}

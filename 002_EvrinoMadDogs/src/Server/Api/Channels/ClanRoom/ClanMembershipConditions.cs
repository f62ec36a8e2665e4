/*
 * Clan admission rule as one of four consecutive values, not combinable flags.
 */
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	public enum ClanMembershipConditions
	{
		Free       			= 0x00000000,
		Request 			= 0x00000001,
		InvitationFromMember	= 0x00000002,
		InvitationFromOfficer	= 0x00000003,
	}
}

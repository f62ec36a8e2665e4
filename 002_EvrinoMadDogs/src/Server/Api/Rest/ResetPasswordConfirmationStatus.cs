/*
 * Outcome of confirming a password reset, where OK is zero.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	public enum ResetPasswordConfirmationStatus
	{
		OK			=	0x00000000,
		NotFound	=	0x00000001,
		AlreadyUsed	=	0x00000002,
		Expired		=	0x00000003
	}
}

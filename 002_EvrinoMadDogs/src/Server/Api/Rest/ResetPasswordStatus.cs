/*
 * Outcome of a password reset request: OK is zero and EmailNotFound is one.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	public enum ResetPasswordStatus
	{
		OK				=0x00000000,
		EmailNotFound	=0x00000001
	}
}

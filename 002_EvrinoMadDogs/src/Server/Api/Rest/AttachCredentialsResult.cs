/*
 * Outcome of attaching credentials: Success is zero, and UsedInAnotherAccount is the only other
 * value.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	public enum AttachCredentialsResult
	{
		Success = 0x00000000,
		UsedInAnotherAccount	= 0x00000001
	}
}

/*
 * Account lock state codes; None is zero and so the default value.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	public enum AccountLockStatus 
	{
		None	= 0x00000000,
		Banned	= 0x00000001,
		TemporaryLocked = 0x00000002,
		Deleted = 0x00000003
	}
}

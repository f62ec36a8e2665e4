/*
 * Why an account is locked; zero, Unspecified, is the default value.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	public enum AccountLockReason
	{
		Unspecified	= 0x00000000,
		ServerMaintenance= 0x00000001,
		TimeCheat	= 0x00000002,
		FraudTransaction = 0x00000003,
		UserRequest = 0x00000004
	}
}

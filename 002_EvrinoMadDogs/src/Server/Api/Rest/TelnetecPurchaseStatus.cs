/*
 * Telnetec purchase outcome codes stored as int, with OK at zero.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	public enum TelnetecPurchaseStatus : int
	{
		OK 					= 0x00000000,
		InsufficientBalance = 0x00000001,
		Unauthorized 		= 0x00000002,
		UnknownError 		= 0x00000003
	}
}

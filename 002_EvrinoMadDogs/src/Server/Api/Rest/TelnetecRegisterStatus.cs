/*
 * Telnetec registration outcome: OK is zero and Error is one.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	public enum TelnetecRegisterStatus
	{
		OK		= 0x00000000,
		Error	= 0x00000001
	}
}

/*
 * State of a load test run; zero, Stopped, is the default value.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	public enum LoadTestStatus
	{
		Stopped		= 0x00000000,
		Saturation	= 0x00000001,
		Running 	= 0x00000002,
		Complete 	= 0x00000003,
		Broken		= 0x00000004
	}
}

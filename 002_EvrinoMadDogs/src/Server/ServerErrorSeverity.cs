/*
 * Severity codes stored as int; Client alone is negative, at minus one.
 */
namespace Evrino.MadDogs.Server
{
	public enum ServerErrorSeverity : int
	{
		Unimportant = 0x00000000,
		Fatal	    = 0x00000001,
		Serious     = 0x00000002,
		Mean        = 0x00000003,
		Unknown     = 0x00000004,
		Client      = -0x00000001,
	}
}

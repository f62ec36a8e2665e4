/*
 * Close reason codes with implicit values zero to two; Unknown is the default.
 */
namespace Evrino.MadDogs.Server.Api
{
	public enum CloseReason
	{
		Unknown,
		Maintenance,
		SessionExpired
	}
}

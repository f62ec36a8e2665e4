/*
 * Holds a CloseReason, a message and a session id, with no equality overrides.
 */
namespace Evrino.MadDogs.Server.Api
{
	public class CloseResponse : IResponse
	{
		public CloseReason Reason { get; set; }

		public string Message { get; set; }

		public int SessionId { get; set; }
    }
}

namespace Evrino.MadDogs.Server.Api
{
	/// <summary>
	/// Marks a message the server pushes on a channel without a request (MessageType.Event).
	/// </summary>
	public interface IEvent
	{
	}
}

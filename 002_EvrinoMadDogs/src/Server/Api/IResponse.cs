namespace Evrino.MadDogs.Server.Api
{
	/// <summary>
	/// Marks a reply the server sends: the result of a REST call or the response to a channel request.
	/// </summary>
	public interface IResponse
	{
	}
}

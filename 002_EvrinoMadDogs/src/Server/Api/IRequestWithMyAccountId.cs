/*
 * Contract for requests that carry an account id string which can be read and written.
 */
namespace Evrino.MadDogs.Server.Api
{
	public interface IRequestWithMyAccountId
	{	
		string MyAccountId {get; set;}
	}
}

/*
 * A MediatR query with no fields of its own, answered with a TelnetecUserInfoResponse.
 */
using MediatR;
using Evrino.MadDogs.Server.Api.Rest;

namespace Evrino.MadDogs.Server.Api.Accounts.Queries
{
	public class GetTelnetecUserInfoRequest : RequestBase, IRequest<TelnetecUserInfoResponse>
	{

	}

}

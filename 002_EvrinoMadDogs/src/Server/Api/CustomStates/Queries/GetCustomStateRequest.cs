/*
 * Empty MediatR query answered with an AccountCustomStateResponse; its only data is RequestBase's
 * account id.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.CustomStates.Queries
{
   public class GetCustomStateRequest : RequestBase, IRequest<AccountCustomStateResponse>{}
}

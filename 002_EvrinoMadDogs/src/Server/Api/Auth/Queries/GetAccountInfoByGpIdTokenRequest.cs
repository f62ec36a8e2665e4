/*
 * MediatR query carrying one id token, answered with an AccountCustomStateResponse.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Auth.Queries
{
   public class GetAccountInfoByGpIdTokenRequest : RequestBase, IRequest<AccountCustomStateResponse>
   {
      public string IdToken { get; set; }
   }
}

/*
 * MediatR query carrying an email and password, answered with an AccountCustomStateResponse that
 * holds a string-to-object map.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Auth.Queries
{
   public class GetAccountInfoByEmailPasswordsRequest : RequestBase, IRequest<AccountCustomStateResponse>
   {
      public string Email { get; set; }

      public string Password { get; set; }
   }
}

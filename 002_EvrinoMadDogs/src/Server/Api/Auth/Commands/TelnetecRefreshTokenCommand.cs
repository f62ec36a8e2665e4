/*
 * MediatR request carrying one token string, answered with a SuccessResponse.
 */
using MediatR;

namespace Evrino.MadDogs.Server.Api.Auth.Commands
{
   public class TelnetecRefreshTokenCommand : RequestBase, IRequest<SuccessResponse>
   {
      public string Token { get; set; }
   }
}

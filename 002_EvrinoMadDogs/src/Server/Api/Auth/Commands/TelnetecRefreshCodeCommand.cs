/*
 * MediatR request carrying one code string, answered with a SuccessResponse.
 */
using MediatR;

namespace Evrino.MadDogs.Server.Api.Auth.Commands
{
   public class TelnetecRefreshCodeCommand : RequestBase, IRequest<SuccessResponse>
   {
      public string Code { get; set; }
   }
}

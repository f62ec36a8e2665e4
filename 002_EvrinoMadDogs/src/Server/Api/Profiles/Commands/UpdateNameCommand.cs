/*
 * MediatR command carrying one new name string, answered with a SuccessResponse.
 */
using MediatR;

namespace Evrino.MadDogs.Server.Api.Profiles.Commands
{
   public class UpdateNameCommand : RequestBase, IRequest<SuccessResponse>
   {
      public string NewName { get; set; }
   }
}

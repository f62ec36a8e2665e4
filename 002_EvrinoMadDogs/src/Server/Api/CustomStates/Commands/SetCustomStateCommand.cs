/*
 * MediatR command carrying a string-to-object state map, answered with a SuccessResponse.
 */
using MediatR;
using System.Collections.Generic;

namespace Evrino.MadDogs.Server.Api.CustomStates.Commands
{
   public class SetCustomStateCommand : RequestBase, IRequest<SuccessResponse>
   {
      public Dictionary<string, object> State { get; set; }
   }
}

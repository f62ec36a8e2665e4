/*
 * MediatR request carrying an id token and a TargetAccountIsCurrent flag, answered with an
 * AccountResponse.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Auth.Commands
{
   public class MergeWithGpUseIdTokenCommand : RequestBase, IRequest<AccountResponse>
   {
      public string IdToken { get; set; }

      public bool TargetAccountIsCurrent { get; set; }
   }
}

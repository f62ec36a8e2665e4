/*
 * MediatR request carrying an email, a password and a TargetAccountIsCurrent flag, answered with
 * an AccountResponse that wraps one AccountInfo.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Auth.Commands
{
   public class MergeWithEmailPasswordCommand : RequestBase, IRequest<AccountResponse>
   {
      public string Email { get; set; }

      public string Password { get; set; }

      public bool TargetAccountIsCurrent { get; set; }
   }
}

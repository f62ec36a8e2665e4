/*
 * MediatR request carrying an email and password, answered with an AttachCredentialsResponse.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Auth.Commands
{
   public class AttachEmailPasswordCommand : RequestBase, IRequest<AttachCredentialsResponse>
   {
      public string Email { get; set; }

      public string Password { get; set; }
   }
}

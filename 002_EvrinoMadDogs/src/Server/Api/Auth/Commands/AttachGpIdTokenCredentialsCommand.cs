/*
 * MediatR request carrying one id token string, answered with an AttachCredentialsResponse.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Auth.Commands
{
   public class AttachGpIdTokenCredentialsCommand : RequestBase, IRequest<AttachCredentialsResponse>
   {
      public string IdToken { get; set; }
   }
}

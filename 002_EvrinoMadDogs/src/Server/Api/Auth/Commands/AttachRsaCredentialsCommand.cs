/*
 * MediatR request carrying an RSA public key string, a key id and a string-to-object map of device
 * parameters, answered with an AttachCredentialsResponse.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;
using System.Collections.Generic;

namespace Evrino.MadDogs.Server.Api.Auth.Commands
{
   public class AttachRsaCredentialsCommand : RequestBase, IRequest<AttachCredentialsResponse>
   {
      public string RsaPublicKey { get; set; }

      public string KeyId { get; set; }

      public Dictionary<string, object> DeviceParams { get; set; }
   }
}

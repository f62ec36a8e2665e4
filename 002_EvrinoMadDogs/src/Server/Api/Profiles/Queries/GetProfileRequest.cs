/*
 * MediatR query that names a profile by its ProfileId string, answered with a ProfileResponse.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Profiles.Queries
{
   public class GetProfileRequest : RequestBase, IRequest<ProfileResponse>
   {
      public string ProfileId { get; set; }
   }
}

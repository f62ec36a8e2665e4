/*
 * Empty MediatR query answered with a ProfileResponse, which holds a ProfileInfo and a ClanInfo.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Profiles.Queries
{
   public class GetMyProfileRequest : RequestBase, IRequest<ProfileResponse>
   {

   }
}

/*
 * Empty MediatR query answered with a SegpayOCTokenResponse; its only data is RequestBase's
 * account id.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Market.Queries
{
   public class GetSegpayOCTokenRequest : RequestBase, IRequest<SegpayOCTokenResponse>{}
}

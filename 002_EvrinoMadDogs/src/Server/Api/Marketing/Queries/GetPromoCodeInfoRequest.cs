/*
 * MediatR query carrying one promo code string, answered with a PromoCodeInfoResponse.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Marketing.Queries
{
   public class GetPromoCodeInfoRequest : RequestBase, IRequest<PromoCodeInfoResponse>
   {
      public string PromoCode { get; set; }
   }
}

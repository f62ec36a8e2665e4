/*
 * MediatR command carrying one promo code string, answered with a SuccessResponse.
 */
using MediatR;

namespace Evrino.MadDogs.Server.Api.Marketing.Commands
{
   public class ActivatePromoCodeCommand : RequestBase, IRequest<SuccessResponse>
   {
      public string PromoCode { get; set; }
   }
}

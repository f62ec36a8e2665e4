/*
 * MediatR command carrying one payment id string, answered with a SuccessResponse.
 */
using MediatR;

namespace Evrino.MadDogs.Server.Api.Market.Commands
{
   public class NutakuCompletePurchaseCommand : RequestBase, IRequest<SuccessResponse>
   {
      public string PaymentId { get; set; }
   }
}

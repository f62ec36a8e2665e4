/*
 * MediatR command pairing a GameMarket value with receipt data as a string, answered with a
 * MarketReceiptResponse that wraps one MarketReceipt.
 */
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Market.Commands
{
   public class VerifyPurchaseCommand : RequestBase, IRequest<MarketReceiptResponse>
   {
      public GameMarket Market { get; set; }

      public string ReceiptData { get; set; }
   }
}

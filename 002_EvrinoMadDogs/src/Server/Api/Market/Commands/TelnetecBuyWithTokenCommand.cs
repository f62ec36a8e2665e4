using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Market.Commands
{
   public class TelnetecBuyWithTokenCommand : RequestBase, IRequest<TelnetecPurchaseResponse>
   {
      public string InAppPurchaseId { get; set; }

      /// <summary>
      /// Same purchase as TelnetecBuyCommand, plus a token the client supplies.
      /// </summary>
      public string Token { get; set; }
   }
}

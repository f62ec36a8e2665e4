/*
 * MediatR command carrying one in-app purchase id, answered with a TelnetecPurchaseResponse.
 */
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Market.Commands
{
   public class TelnetecBuyCommand : RequestBase, IRequest<TelnetecPurchaseResponse>
   {
      public string InAppPurchaseId { get; set; }
   }
}

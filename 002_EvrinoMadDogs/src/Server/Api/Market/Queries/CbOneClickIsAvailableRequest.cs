/*
 * Empty MediatR query answered with a SuccessResponse; its only data is RequestBase's account id.
 */
using MediatR;

namespace Evrino.MadDogs.Server.Api.Market.Queries
{
   public class CbOneClickIsAvailableRequest : RequestBase, IRequest<SuccessResponse>{}
}

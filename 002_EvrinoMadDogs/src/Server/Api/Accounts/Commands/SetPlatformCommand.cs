/*
 * A MediatR command carrying a single platform id, answered with a SuccessResponse.
 */
using MediatR;

namespace Evrino.MadDogs.Server.Api.Accounts.Commands
{
    public class SetPlatformCommand : RequestBase, IRequest<SuccessResponse>
    {
        public string PlatformId { get; set; }

    }

}

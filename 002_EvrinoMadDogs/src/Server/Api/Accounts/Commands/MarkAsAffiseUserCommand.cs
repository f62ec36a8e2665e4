/*
 * A MediatR command, answered with a SuccessResponse, carrying a click id and the full query
 * string as text.
 */
using MediatR;

namespace Evrino.MadDogs.Server.Api.Accounts.Commands
{
    public class MarkAsAffiseUserCommand : RequestBase, IRequest<SuccessResponse>
    {
        public string СlickId { get; set; }
        
		public string FullQueryString { get; set; }
		
    }

}

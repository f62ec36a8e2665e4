/*
 * A MediatR command, answered with a SuccessResponse, that carries a Pid with offer id, IP address
 * and user agent strings.
 */
using MediatR;

namespace Evrino.MadDogs.Server.Api.Accounts.Commands
{
	public class MarkAsAffiseUserByPidCommand : RequestBase, IRequest<SuccessResponse>
	{
		public string Pid { get; set; }
		
		public string OfferId { get; set; }
		
		public string IpAddress { get; set; }
		
		public string UserAgent { get; set; }
		
	}

}

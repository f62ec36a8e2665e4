using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class StopSearchingMatchRequest : IRequest<SuccessResponse>, IEquatable<StopSearchingMatchRequest>
	{
		public int Unused { get; set; }
		
		public StopSearchingMatchRequest()
		{
		}

		public StopSearchingMatchRequest(int unused)
		{
			this.Unused = unused;
		}

		public override int GetHashCode()
		{
			return ((Unused == 0 ? 0 : Unused.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as StopSearchingMatchRequest);
		}
		
		public bool Equals(StopSearchingMatchRequest other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(Unused, other.Unused);
		}

		public override string ToString()
		{
			return "StopSearchingMatchRequest, Unused: " + Unused.ToString();
		}

	}

}

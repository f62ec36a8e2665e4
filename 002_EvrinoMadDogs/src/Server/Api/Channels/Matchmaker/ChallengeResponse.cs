using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ChallengeResponse : IResponse, IEquatable<ChallengeResponse>
	{
		public ChallengeResult Result { get; set; }
		
		public ChallengeResponse()
		{
		}

		public ChallengeResponse(MadDogs.Server.Api.Channels.Matchmaker.ChallengeResult result)
		{
			this.Result = result;
		}

		public override int GetHashCode()
		{
			return ((Result == default(ChallengeResult) ? 0 : Result.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ChallengeResponse);
		}
		
		public bool Equals(ChallengeResponse other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(Result, other.Result);
		}

		public override string ToString()
		{
			return "ChallengeResponse, Result: " + Result.ToString();
		}

	}

}

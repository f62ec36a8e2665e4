using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ChallengeRequest : IRequest<ChallengeResponse>, IEquatable<ChallengeRequest>
	{
		public string OpponentId { get; set; }
		public int FirstTurnBetRealMoney { get; set; }
		public int FirstTurnBetMoney { get; set; }
		
		public ChallengeRequest()
		{
		}

		public ChallengeRequest(string opponentid, int firstturnbetrealmoney, int firstturnbetmoney)
		{
			this.OpponentId = opponentid;
			this.FirstTurnBetRealMoney = firstturnbetrealmoney;
			this.FirstTurnBetMoney = firstturnbetmoney;
		}

		public override int GetHashCode()
		{
			return ((OpponentId == null ? 0 : OpponentId.GetHashCode())) + ((FirstTurnBetRealMoney == 0 ? 0 : FirstTurnBetRealMoney.GetHashCode())) + ((FirstTurnBetMoney == 0 ? 0 : FirstTurnBetMoney.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ChallengeRequest);
		}
		
		public bool Equals(ChallengeRequest other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(OpponentId, other.OpponentId) && 
				object.Equals(FirstTurnBetRealMoney, other.FirstTurnBetRealMoney) && 
				object.Equals(FirstTurnBetMoney, other.FirstTurnBetMoney);
		}

		public override string ToString()
		{
			return "ChallengeRequest, OpponentId: " + OpponentId + ", FirstTurnBetRealMoney: " + FirstTurnBetRealMoney.ToString() + ", FirstTurnBetMoney: " + FirstTurnBetMoney.ToString();
		}

	}

}

using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class FindMatchRequest : IRequest<SuccessResponse>, IEquatable<FindMatchRequest>
	{
		public MatchType Type { get; set; }
		public string MissionTemplateId { get; set; }
		public string BotTemplateId { get; set; }
		public int FirstTurnBetRealMoney { get; set; }
		public int FirstTurnBetMoney { get; set; }
		
		public FindMatchRequest()
		{
		}

		public FindMatchRequest(MadDogs.Server.Api.Channels.Matchmaker.MatchType type, string missiontemplateid, string bottemplateid, int firstturnbetrealmoney, int firstturnbetmoney)
		{
			this.Type = type;
			this.MissionTemplateId = missiontemplateid;
			this.BotTemplateId = bottemplateid;
			this.FirstTurnBetRealMoney = firstturnbetrealmoney;
			this.FirstTurnBetMoney = firstturnbetmoney;
		}

		public override int GetHashCode()
		{
			return ((Type == default(MatchType) ? 0 : Type.GetHashCode())) + ((MissionTemplateId == null ? 0 : MissionTemplateId.GetHashCode())) + ((BotTemplateId == null ? 0 : BotTemplateId.GetHashCode())) + ((FirstTurnBetRealMoney == 0 ? 0 : FirstTurnBetRealMoney.GetHashCode())) + ((FirstTurnBetMoney == 0 ? 0 : FirstTurnBetMoney.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as FindMatchRequest);
		}
		
		public bool Equals(FindMatchRequest other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(Type, other.Type) && 
				object.Equals(MissionTemplateId, other.MissionTemplateId) && 
				object.Equals(BotTemplateId, other.BotTemplateId) && 
				object.Equals(FirstTurnBetRealMoney, other.FirstTurnBetRealMoney) && 
				object.Equals(FirstTurnBetMoney, other.FirstTurnBetMoney);
		}

		public override string ToString()
		{
			return "FindMatchRequest, Type: " + Type.ToString() + ", MissionTemplateId: " + MissionTemplateId + ", BotTemplateId: " + BotTemplateId + ", FirstTurnBetRealMoney: " + FirstTurnBetRealMoney.ToString() + ", FirstTurnBetMoney: " + FirstTurnBetMoney.ToString();
		}

	}

}

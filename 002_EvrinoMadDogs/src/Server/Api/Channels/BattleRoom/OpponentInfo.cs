namespace Evrino.MadDogs.Server.Api.Channels.BattleRoom
{
	using System;
	using System.CodeDom.Compiler;
	using Evrino.MadDogs.Game.Components.Tactical;
	
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class OpponentInfo : IEquatable<OpponentInfo>
	{
        public string AccountId { get; set; }
        
        public string Name { get; set; }
        
        public string ClanId { get; set; }
        
        public TeamId Team { get; set; }
        
        public SquadInfo[] SquadInfo { get; set; }
        
        public string CarTemplateId { get; set; }
        
        public Int32 Score { get; set; }
        
        public Boolean IsBot { get; set; }
        
        public OpponentInfo()
        {
        }
        
        
        public OpponentInfo(String accountid, String name, String clanid, TeamId team, SquadInfo[] squadinfo, String cartemplateid, Int32 score, Boolean isbot)
        {
            this.AccountId = accountid;
            this.Name = name;
            this.ClanId = clanid;
            this.Team = team;
            this.SquadInfo = squadinfo;
            this.CarTemplateId = cartemplateid;
            this.Score = score;
            this.IsBot = isbot;
        }
        
        public override int GetHashCode()
        {
            return 
                (this.AccountId == null ?  0 : AccountId.GetHashCode()) +
                (this.Name == null ?  0 : Name.GetHashCode()) +
                (this.ClanId == null ?  0 : ClanId.GetHashCode()) +
                (this.Team == default(TeamId) ?  0 : Team.GetHashCode()) +
                (this.SquadInfo == null ?  0 : SquadInfo.GetHashCode()) +
                (this.CarTemplateId == null ?  0 : CarTemplateId.GetHashCode()) +
                (this.Score == 0 ?  0 : Score.GetHashCode()) +
                (!this.IsBot ?  0 : IsBot.GetHashCode());
        }
        
        public override bool Equals(object value)
        {
            return this.Equals(value as OpponentInfo);
        }
        
        
        public bool Equals(OpponentInfo other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            else if (object.ReferenceEquals(this, other))
                return true;
			else
                return
                    object.Equals(this.AccountId, other.AccountId) &&
                    object.Equals(this.Name, other.Name) &&
                    object.Equals(this.ClanId, other.ClanId) &&
                    object.Equals(this.Team, other.Team) &&
                    object.Equals(this.SquadInfo, other.SquadInfo) &&
                    object.Equals(this.CarTemplateId, other.CarTemplateId) &&
                    object.Equals(this.Score, other.Score) &&
                    object.Equals(this.IsBot, other.IsBot);
        }

		public override string ToString()
		{
			return "OpponentInfo, AccountId: " + this.AccountId + ", Name: " + this.Name + ", ClanId: " + this.ClanId + ", Team: " + this.Team + ", SquadInfo: " + (SquadInfo != null ? String.Join(", ", Array.ConvertAll(SquadInfo, v => Convert.ToString(v))) : "<null>") + ", CarTemplateId: " + this.CarTemplateId + ", Score: " + this.Score + ", IsBot: " + this.IsBot;
		}
    }
	
}

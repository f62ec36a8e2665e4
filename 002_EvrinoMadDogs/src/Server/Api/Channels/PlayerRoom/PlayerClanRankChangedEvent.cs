namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlayerClanRankChangedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<PlayerClanRankChangedEvent>
    {
        public string ClanId { get; set; }
        public string ChangedByProfileId { get; set; }
        public int OldRank { get; set; }
        public int NewRank { get; set; }

        public PlayerClanRankChangedEvent() { }
        public PlayerClanRankChangedEvent(string clanid, string changedbyprofileid, int oldrank, int newrank)
        {
            ClanId = clanid;
            ChangedByProfileId = changedbyprofileid;
            OldRank = oldrank;
            NewRank = newrank;
        }

        public override int GetHashCode()
        {
            return (ClanId == default(string) ? 0 : ClanId.GetHashCode()) + (ChangedByProfileId == default(string) ? 0 : ChangedByProfileId.GetHashCode()) + (OldRank == default(int) ? 0 : OldRank.GetHashCode()) + (NewRank == default(int) ? 0 : NewRank.GetHashCode());
        }
        public override bool Equals(object value)
        {
            return Equals(value as PlayerClanRankChangedEvent);
        }
        public bool Equals(PlayerClanRankChangedEvent other)
        {
            if (other == null) return false;
            else if (object.ReferenceEquals(this, other)) return true;
            else return object.Equals(ClanId, other.ClanId) && object.Equals(ChangedByProfileId, other.ChangedByProfileId) && object.Equals(OldRank, other.OldRank) && object.Equals(NewRank, other.NewRank);
        }

        public override string ToString()
        {
            return "PlayerClanRankChangedEvent, ClanId: " + ClanId + ", ChangedByProfileId: " + ChangedByProfileId + ", OldRank: " + OldRank + ", NewRank: " + NewRank;
        }
    }
}

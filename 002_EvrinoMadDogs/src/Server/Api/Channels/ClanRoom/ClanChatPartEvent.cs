namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    using System.CodeDom.Compiler;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanChatPartEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<ClanChatPartEvent>
    {
        public string MemberId { get; set; }
        
        public ClanChatPartEvent()
        {
        
        }

        public ClanChatPartEvent(string memberid)
        {
            this.MemberId = memberid;
        }
        
        public override int GetHashCode()
        {
            return this.MemberId == null? 0 : this.MemberId.GetHashCode();
        }
        
        public override bool Equals(object value)
        {
            return this.Equals(value as ClanChatPartEvent);
        }
        
        public bool Equals(ClanChatPartEvent other)
        {
            if (other == null)
                return false;
            else if (object.ReferenceEquals(this, other))
                return true;

            return
                object.Equals(this.MemberId, other.MemberId);

        }
        
        public override string ToString()
        {
            return "ClanChatPartEvent, MemberId: " + this.MemberId;
        }
    }
}

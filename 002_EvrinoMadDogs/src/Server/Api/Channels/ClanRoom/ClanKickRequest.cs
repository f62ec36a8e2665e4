namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    using System.CodeDom.Compiler;
    using MediatR;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanKickRequest : IRequest<SuccessResponse>, System.IEquatable<ClanKickRequest>
    {
        public string MemberIdToKick { get; set; }
        
        public ClanKickRequest()
        {
        
        }

        public ClanKickRequest(string memberidtokick)
        {
            this.MemberIdToKick = memberidtokick;
        }
        
        public override int GetHashCode()
        {
            return this.MemberIdToKick == null? 0 : this.MemberIdToKick.GetHashCode();
        }
        
        public override bool Equals(object value)
        {
            return this.Equals(value as ClanKickRequest);
        }
        
        public bool Equals(ClanKickRequest other)
        {
            if (other == null)
                return false;
            else if (object.ReferenceEquals(this, other))
                return true;

            return
                object.Equals(this.MemberIdToKick, other.MemberIdToKick);

        }
        
        public override string ToString()
        {
            return "ClanKickRequest, MemberIdToKick: " + this.MemberIdToKick;
        }
    }
}

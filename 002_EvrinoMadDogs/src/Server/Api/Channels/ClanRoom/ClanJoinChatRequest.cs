namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    using System.CodeDom.Compiler;
    using MediatR;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanJoinChatRequest : IRequest<SuccessResponse>, System.IEquatable<ClanJoinChatRequest>
    {
        public bool Silent { get; set; }
        
        public ClanJoinChatRequest()
        {
        
        }

        public ClanJoinChatRequest(bool silent)
        {
            this.Silent = silent;
        }
        
        public override int GetHashCode()
        {
            return this.Silent.GetHashCode();
        }
        
        public override bool Equals(object value)
        {
            return this.Equals(value as ClanJoinChatRequest);
        }
        
        public bool Equals(ClanJoinChatRequest other)
        {
            if (other == null)
                return false;
            else if (object.ReferenceEquals(this, other))
                return true;

            return
                object.Equals(this.Silent, other.Silent);

        }
        
        public override string ToString()
        {
            return "ClanJoinChatRequest, Silent: " + this.Silent;
        }
    }
}

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    using System.CodeDom.Compiler;
    using MediatR;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanInviteRequest : IRequest<ClanInviteResponse>, System.IEquatable<ClanInviteRequest>
    {
        public string ProfileIdToInvite { get; set; }
        
        public ClanInviteRequest()
        {
        
        }

        public ClanInviteRequest(string profileidtoinvite)
        {
            this.ProfileIdToInvite = profileidtoinvite;
        }
        
        public override int GetHashCode()
        {
            return this.ProfileIdToInvite == null? 0 : this.ProfileIdToInvite.GetHashCode();
        }
        
        public override bool Equals(object value)
        {
            return this.Equals(value as ClanInviteRequest);
        }
        
        public bool Equals(ClanInviteRequest other)
        {
            if (other == null)
                return false;
            else if (object.ReferenceEquals(this, other))
                return true;

            return
                object.Equals(this.ProfileIdToInvite, other.ProfileIdToInvite);

        }
        
        public override string ToString()
        {
            return "ClanInviteRequest, ProfileIdToInvite: " + this.ProfileIdToInvite;
        }
    }
}

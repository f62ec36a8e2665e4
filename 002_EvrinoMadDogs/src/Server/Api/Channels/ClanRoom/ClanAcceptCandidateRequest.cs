namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    using System.CodeDom.Compiler;
    using MediatR;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanAcceptCandidateRequest : IRequest<SuccessResponse>, System.IEquatable<ClanAcceptCandidateRequest>
    {
        public string ProfileIdToAccept { get; set; }
        
        public ClanAcceptCandidateRequest()
        {
        
        }

        public ClanAcceptCandidateRequest(string profileidtoaccept)
        {
            this.ProfileIdToAccept = profileidtoaccept;
        }
        
        public override int GetHashCode()
        {
            return this.ProfileIdToAccept == null? 0 : this.ProfileIdToAccept.GetHashCode();
        }
        
        public override bool Equals(object value)
        {
            return this.Equals(value as ClanAcceptCandidateRequest);
        }
        
        public bool Equals(ClanAcceptCandidateRequest other)
        {
            if (other == null)
                return false;
            else if (object.ReferenceEquals(this, other))
                return true;

            return
                object.Equals(this.ProfileIdToAccept, other.ProfileIdToAccept);

        }
        
        public override string ToString()
        {
            return "ClanAcceptCandidateRequest, ProfileIdToAccept: " + this.ProfileIdToAccept;
        }
    }
}

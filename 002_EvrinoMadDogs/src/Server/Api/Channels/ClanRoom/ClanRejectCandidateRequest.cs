namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    using System.CodeDom.Compiler;
    using MediatR;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanRejectCandidateRequest : IRequest<SuccessResponse>, System.IEquatable<ClanRejectCandidateRequest>
    {
        public string ProfileIdToReject { get; set; }
        
        public ClanRejectCandidateRequest()
        {
        
        }

        public ClanRejectCandidateRequest(string profileidtoreject)
        {
            this.ProfileIdToReject = profileidtoreject;
        }
        
        public override int GetHashCode()
        {
            return this.ProfileIdToReject == null? 0 : this.ProfileIdToReject.GetHashCode();
        }
        
        public override bool Equals(object value)
        {
            return this.Equals(value as ClanRejectCandidateRequest);
        }
        
        public bool Equals(ClanRejectCandidateRequest other)
        {
            if (other == null)
                return false;
            else if (object.ReferenceEquals(this, other))
                return true;

            return
                object.Equals(this.ProfileIdToReject, other.ProfileIdToReject);

        }
        
        public override string ToString()
        {
            return "ClanRejectCandidateRequest, ProfileIdToReject: " + this.ProfileIdToReject;
        }
    }
}

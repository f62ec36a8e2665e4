namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    using System.CodeDom.Compiler;
    using MediatR;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GetPrivateClanInfoRequest : IRequest<PrivateClanResponse>, System.IEquatable<GetPrivateClanInfoRequest>
    {
        public string ClanId { get; set; }
        
        public GetPrivateClanInfoRequest()
        {
        
        }

        public GetPrivateClanInfoRequest(string clanid)
        {
            this.ClanId = clanid;
        }
        
        public override int GetHashCode()
        {
            return this.ClanId == null? 0 : this.ClanId.GetHashCode();
        }
        
        public override bool Equals(object value)
        {
            return this.Equals(value as GetPrivateClanInfoRequest);
        }
        
        public bool Equals(GetPrivateClanInfoRequest other)
        {
            if (other == null)
                return false;
            else if (object.ReferenceEquals(this, other))
                return true;

            return
                object.Equals(this.ClanId, other.ClanId);

        }
        
        public override string ToString()
        {
            return "GetPrivateClanInfoRequest, ClanId: " + this.ClanId;
        }
    }
}

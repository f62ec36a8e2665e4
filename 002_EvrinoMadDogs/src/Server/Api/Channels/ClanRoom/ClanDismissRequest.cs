namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    using System.CodeDom.Compiler;
    using MediatR;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanDismissRequest : IRequest<SuccessResponse>, System.IEquatable<ClanDismissRequest>
    {
        public string LeaveMessage { get; set; }
        
        public ClanDismissRequest()
        {
        
        }

        public ClanDismissRequest(string leavemessage)
        {
            this.LeaveMessage = leavemessage;
        }
        
        public override int GetHashCode()
        {
            return this.LeaveMessage == null? 0 : this.LeaveMessage.GetHashCode();
        }
        
        public override bool Equals(object value)
        {
            return this.Equals(value as ClanDismissRequest);
        }
        
        public bool Equals(ClanDismissRequest other)
        {
            if (other == null)
                return false;
            else if (object.ReferenceEquals(this, other))
                return true;

            return
                object.Equals(this.LeaveMessage, other.LeaveMessage);

        }
        
        public override string ToString()
        {
            return "ClanDismissRequest, LeaveMessage: " + this.LeaveMessage;
        }
    }
}

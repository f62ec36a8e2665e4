using MediatR;
namespace Evrino.MadDogs.Server.Api.Channels
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PingRequest : IRequest<Evrino.MadDogs.Server.Api.Channels.PongResponse>, System.IEquatable<PingRequest>
    {
        public int LastReceivedMessageNumber {get;set;}
        public System.DateTime ServerTime {get;set;}
        public PingRequest() { }
        public PingRequest(int lastreceivedmessagenumber, System.DateTime servertime)
        {
            LastReceivedMessageNumber = lastreceivedmessagenumber;
            ServerTime = servertime;
        }

        public override int GetHashCode()
        {
            return (LastReceivedMessageNumber == default(int) ? 0 : LastReceivedMessageNumber.GetHashCode()) + (ServerTime == default(System.DateTime) ? 0 : ServerTime.GetHashCode());
        }
        public override bool Equals(object value)
        {
            return Equals(value as PingRequest);
        }
        public bool Equals(PingRequest other)
        {
            if (other == null) return false;
            else if (object.ReferenceEquals(this, other)) return true;
            else return object.Equals(LastReceivedMessageNumber, other.LastReceivedMessageNumber) && object.Equals(ServerTime, other.ServerTime);
        }

        public override string ToString()
        {
            return "PingRequest, LastReceivedMessageNumber: " + LastReceivedMessageNumber.ToString() + ", ServerTime: " + ServerTime.ToString();
        }
    }
}

namespace Evrino.MadDogs.Server.Api.Channels
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PongResponse : IResponse, System.IEquatable<PongResponse>
    {
        public int LastReceivedMessageNumber {get;set;}
        public PongResponse() { }
        public PongResponse(int lastreceivedmessagenumber)
        {
            LastReceivedMessageNumber = lastreceivedmessagenumber;
        }

        public override int GetHashCode()
        {
            return (LastReceivedMessageNumber == default(int) ? 0 : LastReceivedMessageNumber.GetHashCode());
        }
        public override bool Equals(object value)
        {
            return Equals(value as PongResponse);
        }
        public bool Equals(PongResponse other)
        {
            if (other == null) return false;
            else if (object.ReferenceEquals(this, other)) return true;
            else return object.Equals(LastReceivedMessageNumber, other.LastReceivedMessageNumber);
        }

        public override string ToString()
        {
            return "PongResponse, LastReceivedMessageNumber: " + LastReceivedMessageNumber.ToString();
        }
    }
}

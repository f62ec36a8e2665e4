namespace Evrino.MadDogs.Server.Api.Channels
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ConnectionEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<ConnectionEvent>
    {
        public string ConnectionId {get;set;}
        public int LastReceivedMessageNumber {get;set;}
        public int LastSentMessageNumber {get;set;}
        public ConnectionEvent() { }
        public ConnectionEvent(string connectionid, int lastreceivedmessagenumber, int lastsentmessagenumber)
        {
            ConnectionId = connectionid;
            LastReceivedMessageNumber = lastreceivedmessagenumber;
            LastSentMessageNumber = lastsentmessagenumber;
        }

        public override int GetHashCode()
        {
            return (ConnectionId == default(string) ? 0 : ConnectionId.GetHashCode()) + (LastReceivedMessageNumber == default(int) ? 0 : LastReceivedMessageNumber.GetHashCode()) + (LastSentMessageNumber == default(int) ? 0 : LastSentMessageNumber.GetHashCode());
        }
        public override bool Equals(object value)
        {
            return Equals(value as ConnectionEvent);
        }
        public bool Equals(ConnectionEvent other)
        {
            if (other == null) return false;
            else if (object.ReferenceEquals(this, other)) return true;
            else return object.Equals(ConnectionId, other.ConnectionId) && object.Equals(LastReceivedMessageNumber, other.LastReceivedMessageNumber) && object.Equals(LastSentMessageNumber, other.LastSentMessageNumber);
        }

        public override string ToString()
        {
            return "ConnectionEvent, ConnectionId: " + ConnectionId + ", LastReceivedMessageNumber: " + LastReceivedMessageNumber.ToString() + ", LastSentMessageNumber: " + LastSentMessageNumber.ToString();
        }
    }
}

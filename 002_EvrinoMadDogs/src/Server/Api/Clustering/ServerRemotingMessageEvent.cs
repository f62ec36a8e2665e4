namespace Evrino.MadDogs.Server.Api.Clustering
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ServerRemotingMessageEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<ServerRemotingMessageEvent>
    {
        public System.Collections.Generic.IDictionary<string,object> Message {get;set;}
        public ServerRemotingMessageEvent() { }
        public ServerRemotingMessageEvent(System.Collections.Generic.IDictionary<string,object> message)
        {
            Message = message;
        }

        public override int GetHashCode()
        {
            return (Message == default(System.Collections.Generic.IDictionary<string,object>) ? 0 : Message.GetHashCode());
        }
        public override bool Equals(object value)
        {
            return Equals(value as ServerRemotingMessageEvent);
        }
        public bool Equals(ServerRemotingMessageEvent other)
        {
            if (other == null) return false;
            else if (object.ReferenceEquals(this, other)) return true;
            else return object.Equals(Message, other.Message);
        }

        public override string ToString()
        {
            return "ServerRemotingMessageEvent, Message: " + Message?.ToString();
        }
    }
}

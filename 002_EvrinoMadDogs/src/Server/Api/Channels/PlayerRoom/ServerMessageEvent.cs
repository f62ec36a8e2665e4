namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ServerMessageEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<ServerMessageEvent>
    {
        public string Message {get;set;}
        public System.DateTime ServerTime {get;set;}
        public System.TimeSpan Countdown {get;set;}
        public ServerMessageEvent() { }
        public ServerMessageEvent(string message, System.DateTime servertime, System.TimeSpan countdown)
        {
            Message = message;
            ServerTime = servertime;
            Countdown = countdown;
        }

        public override int GetHashCode()
        {
            return (Message == default(string) ? 0 : Message.GetHashCode()) + (ServerTime == default(System.DateTime) ? 0 : ServerTime.GetHashCode()) + (Countdown == default(System.TimeSpan) ? 0 : Countdown.GetHashCode());
        }
        public override bool Equals(object value)
        {
            return Equals(value as ServerMessageEvent);
        }
        public bool Equals(ServerMessageEvent other)
        {
            if (other == null) return false;
            else if (object.ReferenceEquals(this, other)) return true;
            else return object.Equals(Message, other.Message) && object.Equals(ServerTime, other.ServerTime) && object.Equals(Countdown, other.Countdown);
        }

        public override string ToString()
        {
            return "ServerMessageEvent, Message: " + Message + ", ServerTime: " + ServerTime.ToString() + ", Countdown: " + Countdown.ToString();
        }
    }
}

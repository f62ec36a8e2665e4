namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlayerNotificationAddedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<PlayerNotificationAddedEvent>
    {
        public Evrino.MadDogs.Server.Api.Rest.NotificationMessageInfo message {get;set;}
        public PlayerNotificationAddedEvent() { }
        public PlayerNotificationAddedEvent(Evrino.MadDogs.Server.Api.Rest.NotificationMessageInfo message)
        {
            this.message = message;
        }

        public override int GetHashCode()
        {
            return (message == default(Evrino.MadDogs.Server.Api.Rest.NotificationMessageInfo) ? 0 : message.GetHashCode());
        }
        public override bool Equals(object value)
        {
            return Equals(value as PlayerNotificationAddedEvent);
        }
        public bool Equals(PlayerNotificationAddedEvent other)
        {
            if (other == null) return false;
            else if (object.ReferenceEquals(this, other)) return true;
            else return object.Equals(message, other.message);
        }

        public override string ToString()
        {
            return "PlayerNotificationAddedEvent, message: " + message?.ToString();
        }
    }
}

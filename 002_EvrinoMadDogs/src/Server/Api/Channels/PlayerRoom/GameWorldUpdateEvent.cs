namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GameWorldUpdateEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<GameWorldUpdateEvent>
    {
        public string FromRevision {get;set;}
        public string ToRevision {get;set;}
        public System.TimeSpan Timestamp {get;set;}
        public System.DateTime UpdatedAt {get;set;}
        public Evrino.MadDogs.Game.Commands.Command Command {get;set;}
        public GameWorldUpdateEvent() { }
        public GameWorldUpdateEvent(string fromrevision, string torevision, System.TimeSpan timestamp, System.DateTime updatedat, Evrino.MadDogs.Game.Commands.Command command)
        {
            FromRevision = fromrevision;
            ToRevision = torevision;
            Timestamp = timestamp;
            UpdatedAt = updatedat;
            Command = command;
        }

        public override int GetHashCode()
        {
            return (FromRevision == default(string) ? 0 : FromRevision.GetHashCode()) + (ToRevision == default(string) ? 0 : ToRevision.GetHashCode()) + (Timestamp == default(System.TimeSpan) ? 0 : Timestamp.GetHashCode()) + (UpdatedAt == default(System.DateTime) ? 0 : UpdatedAt.GetHashCode()) + (Command == default(Evrino.MadDogs.Game.Commands.Command) ? 0 : Command.GetHashCode());
        }
        public override bool Equals(object value)
        {
            return Equals(value as GameWorldUpdateEvent);
        }
        public bool Equals(GameWorldUpdateEvent other)
        {
            if (other == null) return false;
            else if (object.ReferenceEquals(this, other)) return true;
            else return object.Equals(FromRevision, other.FromRevision) && object.Equals(ToRevision, other.ToRevision) && object.Equals(Timestamp, other.Timestamp) && object.Equals(UpdatedAt, other.UpdatedAt) && object.Equals(Command, other.Command);
        }

        public override string ToString()
        {
            return "GameWorldUpdateEvent, FromRevision: " + FromRevision + ", ToRevision: " + ToRevision + ", Timestamp: " + Timestamp.ToString() + ", UpdatedAt: " + UpdatedAt.ToString() + ", Command: " + Command?.ToString();
        }
    }
}

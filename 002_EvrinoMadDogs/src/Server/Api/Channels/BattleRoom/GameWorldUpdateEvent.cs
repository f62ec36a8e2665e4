using System;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Events;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Channels.BattleRoom
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class GameWorldUpdateEvent : IEvent, global::Evrino.MadDogs.Game.Events.IEvent, IEquatable<GameWorldUpdateEvent>
	{
		public string FromRevision { get; set; }
		
		public string ToRevision { get; set; }
		
		public TimeSpan Timestamp { get; set; }
		
		public DateTime UpdatedAt { get; set; }

		public global::Evrino.MadDogs.Game.Commands.Command Command { get; set; }

		public GameWorldUpdateEvent()
		{
		}

		public GameWorldUpdateEvent(string fromrevision, string torevision, TimeSpan timestamp, DateTime updatedat, global::Evrino.MadDogs.Game.Commands.Command command)
		{
			this.FromRevision = fromrevision;
			this.ToRevision = torevision;
			this.Timestamp = timestamp;
			this.UpdatedAt = updatedat;
			this.Command = command;
		}

		public override int GetHashCode()
		{
			return (this.FromRevision == null ? 0 : FromRevision.GetHashCode()) + (this.ToRevision == null ? 0 : ToRevision.GetHashCode()) + (this.Timestamp == TimeSpan.Zero ? 0 : Timestamp.GetHashCode()) + (this.UpdatedAt == DateTime.MinValue ? 0 : UpdatedAt.GetHashCode()) + (this.Command == null ? 0 : Command.GetHashCode());
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as GameWorldUpdateEvent);
		}

		public bool Equals(GameWorldUpdateEvent other)
		{
			if (object.ReferenceEquals(other, null))
				return false;
			else if (object.ReferenceEquals(this, other))
				return true;
			else
				return object.Equals(this.FromRevision, other.FromRevision) && object.Equals(this.ToRevision, other.ToRevision) && object.Equals(this.Timestamp, other.Timestamp) && object.Equals(this.UpdatedAt, other.UpdatedAt) && object.Equals(this.Command, other.Command);
		}

		public override string ToString()
		{
			return "GameWorldUpdateEvent, FromRevision: " + this.FromRevision + ", ToRevision: " + this.ToRevision + ", Timestamp: " + this.Timestamp + ", UpdatedAt: " + this.UpdatedAt + ", Command: " + (Command?.ToString());
		}
	}
}

using System;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Events;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Channels.BattleRoom
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class GameWorldStateEvent : IEvent, global::Evrino.MadDogs.Game.Events.IEvent, IEquatable<GameWorldStateEvent>
	{
		public global::Evrino.MadDogs.Game.SerializableGameWorld GameWorld { get; set; }
		
		public TimeSpan GameTime { get; set; }

		public bool IsCheatsEnabled { get; set; }

		public GameWorldStateEvent()
		{
		}

		public GameWorldStateEvent(global::Evrino.MadDogs.Game.SerializableGameWorld gameworld, TimeSpan gametime, bool ischeatsenabled)
		{
			this.GameWorld = gameworld;
			this.GameTime = gametime;
			this.IsCheatsEnabled = ischeatsenabled;
		}

		public override int GetHashCode()
		{
			return (this.GameWorld == null ? 0 : GameWorld.GetHashCode()) + (this.GameTime == TimeSpan.Zero ? 0 : GameTime.GetHashCode()) + (!IsCheatsEnabled ? 0 : IsCheatsEnabled.GetHashCode());
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as GameWorldStateEvent);
		}

		public bool Equals(GameWorldStateEvent other)
		{
			if (object.ReferenceEquals(other, null))
				return false;
			else if (object.ReferenceEquals(this, other))
				return true;
			else
				return object.Equals(this.GameWorld, other.GameWorld) && object.Equals(this.GameTime, other.GameTime) && object.Equals(this.IsCheatsEnabled, other.IsCheatsEnabled);
		}

		public override string ToString()
		{
			return "GameWorldStateEvent, GameWorld: " + (GameWorld?.ToString()) + ", GameTime: " + this.GameTime + ", IsCheatsEnabled: " + this.IsCheatsEnabled;
		}
	}
}

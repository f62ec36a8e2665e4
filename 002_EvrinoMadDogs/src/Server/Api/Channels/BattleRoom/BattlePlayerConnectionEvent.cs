using System;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Events;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Channels.BattleRoom
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class BattlePlayerConnectionEvent : IEvent, global::Evrino.MadDogs.Game.Events.IEvent, IEquatable<BattlePlayerConnectionEvent>
	{
		public string PlayerAccountId { get; set; }

		public BattlePlayerConnectionEvent()
		{
		}

		public BattlePlayerConnectionEvent(string playeraccountid)
		{
			this.PlayerAccountId = playeraccountid;
		}

		public override int GetHashCode()
		{
			return (this.PlayerAccountId == null ? 0 : PlayerAccountId.GetHashCode());
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as BattlePlayerConnectionEvent);
		}

		public bool Equals(BattlePlayerConnectionEvent other)
		{
			if (object.ReferenceEquals(other, null))
				return false;
			else if (object.ReferenceEquals(this, other))
				return true;
			else
				return object.Equals(this.PlayerAccountId, other.PlayerAccountId);
		}

		public override string ToString()
		{
			return "BattlePlayerConnectionEvent, PlayerAccountId: " + this.PlayerAccountId;
		}

	}
}

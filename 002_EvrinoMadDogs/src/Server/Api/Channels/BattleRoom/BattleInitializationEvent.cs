using System;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Events;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Channels.BattleRoom
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class BattleInitializationEvent : IEvent, global::Evrino.MadDogs.Game.Events.IEvent, IEquatable<BattleInitializationEvent>
	{
		public string MissionTemplateId { get; set; }
		
		public OpponentInfo[] Opponents { get; set; }

		public BattleInitializationEvent()
		{
		}

		public BattleInitializationEvent(string missiontemplateid, OpponentInfo[] opponents)
		{
			this.MissionTemplateId = missiontemplateid;
			this.Opponents = opponents;
		}

		public override int GetHashCode()
		{
			return (this.MissionTemplateId == null ? 0 : MissionTemplateId.GetHashCode()) + (this.Opponents == null ? 0 : Opponents.GetHashCode());
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as BattleInitializationEvent);
		}

		public bool Equals(BattleInitializationEvent other)
		{
			if (object.ReferenceEquals(other, null))
				return false;
			else if (object.ReferenceEquals(this, other))
				return true;
			else
				return object.Equals(this.MissionTemplateId, other.MissionTemplateId) && object.Equals(this.Opponents, other.Opponents);
		}

		public override string ToString()
		{
			return "BattleInitializationEvent, MissionTemplateId: " + this.MissionTemplateId + ", Opponents: " + (Opponents != null ? String.Join(", ", Array.ConvertAll(Opponents, v => Convert.ToString(v))) : "<null>");
		}

	}
}

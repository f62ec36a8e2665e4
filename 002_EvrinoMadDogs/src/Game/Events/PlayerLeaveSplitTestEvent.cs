using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlayerLeaveSplitTestEvent : IEvent, IEquatable<PlayerLeaveSplitTestEvent> {
		public string TestId {get;set;}
		public PlayerLeaveSplitTestEvent() {
		}
		public PlayerLeaveSplitTestEvent(string testId) {
			this.TestId = testId;
		}
		public override int GetHashCode() {
			return (TestId == null ? 0 : ((object)TestId).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as PlayerLeaveSplitTestEvent);
		}
		public bool Equals(PlayerLeaveSplitTestEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(TestId, other.TestId);
		}
		public override string ToString() {
			return "PlayerLeaveSplitTestEvent"
				+ ", TestId: " + TestId;
		}
	}
}

using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlayerJoinToSplitTestEvent : IEvent, IEquatable<PlayerJoinToSplitTestEvent> {
		public string TestId {get;set;}
		public string GroupId {get;set;}
		public PlayerJoinToSplitTestEvent() {
		}
		public PlayerJoinToSplitTestEvent(string testId, string groupId) {
			this.TestId = testId;
			this.GroupId = groupId;
		}
		public override int GetHashCode() {
			return (TestId == null ? 0 : ((object)TestId).GetHashCode())
				+ (GroupId == null ? 0 : ((object)GroupId).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as PlayerJoinToSplitTestEvent);
		}
		public bool Equals(PlayerJoinToSplitTestEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(TestId, other.TestId)
				&& object.Equals(GroupId, other.GroupId);
		}
		public override string ToString() {
			return "PlayerJoinToSplitTestEvent"
				+ ", TestId: " + TestId
				+ ", GroupId: " + GroupId;
		}
	}
}

using System;
using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Events {
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlaycardCaptureCounterChangedEvent: IEvent, IEquatable<PlaycardCaptureCounterChangedEvent> {
		public Identity Playcard { get; set; }
		public Int32 OriginalCounter { get; set; }
		public Int32 Counter { get; set; }

		public PlaycardCaptureCounterChangedEvent() {
		}

		public PlaycardCaptureCounterChangedEvent(Identity playcard, Int32 originalCounter, Int32 counter) {
			this.Playcard = playcard;
			this.OriginalCounter = originalCounter;
			this.Counter = counter;
		}

		public override Int32 GetHashCode() {
			return (this.Playcard == null ? 0 : this.Playcard.GetHashCode())
				+ (Int32)this.OriginalCounter
				+ (Int32)this.Counter;
		}

		public override Boolean Equals(Object value) {
			return this.Equals(value as PlaycardCaptureCounterChangedEvent);
		}

		public Boolean Equals(PlaycardCaptureCounterChangedEvent other) {
			if(other == null) return false;
			if(Object.ReferenceEquals(this, other)) return true;

			return Object.Equals(this.Playcard, other.Playcard)
				&& Object.Equals(this.OriginalCounter, other.OriginalCounter)
				&& Object.Equals(this.Counter, other.Counter);
		}

		public override String ToString() {
			return "PlaycardCaptureCounterChangedEvent"
				+ ", Playcard: " + this.Playcard
				+ ", OriginalCounter: " + this.OriginalCounter
				+ ", Counter: " + this.Counter;
		}
	}
}

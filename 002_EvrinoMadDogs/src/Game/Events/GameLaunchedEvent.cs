using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class GameLaunchedEvent : IEvent, IEquatable<GameLaunchedEvent>, ITrackedEvent {
		public DateTime CreationDate {get;set;}
		public TimeSpan GameTime {get;set;}
		public TimeSpan TimeInGame {get;set;}
		public GameLaunchedEvent() {
		}
		public GameLaunchedEvent(DateTime creationDate, TimeSpan gameTime, TimeSpan timeInGame) {
			this.CreationDate = creationDate;
			this.GameTime = gameTime;
			this.TimeInGame = timeInGame;
		}
		public override int GetHashCode() {
			return (CreationDate == default(DateTime) ? 0 : ((object)CreationDate).GetHashCode())
				+ (GameTime == default(TimeSpan) ? 0 : GameTime.GetHashCode())
				+ (TimeInGame == default(TimeSpan) ? 0 : TimeInGame.GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as GameLaunchedEvent);
		}
		public bool Equals(GameLaunchedEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(CreationDate, other.CreationDate)
				&& object.Equals(GameTime, other.GameTime)
				&& object.Equals(TimeInGame, other.TimeInGame);
		}
		public override string ToString() {
			return "GameLaunchedEvent"
				+ ", CreationDate: " + CreationDate
				+ ", GameTime: " + GameTime
				+ ", TimeInGame: " + TimeInGame;
		}
	}
}

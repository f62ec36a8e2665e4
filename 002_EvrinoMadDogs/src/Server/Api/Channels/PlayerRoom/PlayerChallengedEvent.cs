using System.Security;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Runtime.Serialization.Json;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom
{
	#pragma warning disable 1591

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlayerChallengedEvent : global::Evrino.MadDogs.Game.Events.IEvent, global::System.IEquatable<PlayerChallengedEvent>
	{
		public global::System.String ChallengerId
		{ 
			get;
			set;
		}

		public PlayerChallengedEvent() { }
		public PlayerChallengedEvent(global::System.String challengerid)
		{
			ChallengerId = challengerid;
		}
		public override int GetHashCode()
		{
			return 
			(this.ChallengerId == null ? 0 : this.ChallengerId.GetHashCode()) + 0
			;
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as PlayerChallengedEvent);
		}
		public bool Equals(PlayerChallengedEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
				object.Equals(this.ChallengerId, other.ChallengerId) &&
				true;
		}
		public override string ToString()
		{
			return "PlayerChallengedEvent" + 
			", ChallengerId: " + ChallengerId;
		}
	}
#pragma warning restore 1591
}

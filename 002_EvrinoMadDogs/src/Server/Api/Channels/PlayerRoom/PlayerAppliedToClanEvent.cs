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
	public sealed class PlayerAppliedToClanEvent : global::Evrino.MadDogs.Game.Events.IEvent, global::System.IEquatable<PlayerAppliedToClanEvent>
	{
		public global::System.String ClanId
		{ 
			get;
			set;
		}

		public PlayerAppliedToClanEvent() { }
		public PlayerAppliedToClanEvent(global::System.String clanid)
		{
			ClanId = clanid;
		}
		public override int GetHashCode()
		{
			return 
			(this.ClanId == null ? 0 : this.ClanId.GetHashCode()) + 0
			;
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as PlayerAppliedToClanEvent);
		}
		public bool Equals(PlayerAppliedToClanEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
				object.Equals(this.ClanId, other.ClanId) &&
				true;
		}
		public override string ToString()
		{
			return "PlayerAppliedToClanEvent" + 
			", ClanId: " + ClanId;
		}
	}
#pragma warning restore 1591
}

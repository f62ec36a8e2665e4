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
	public sealed class PlayerKickedFromClanEvent : global::Evrino.MadDogs.Game.Events.IEvent, global::System.IEquatable<PlayerKickedFromClanEvent>
	{
		public global::System.String ClanId
		{ 
			get;
			set;
		}
		public global::System.String KickedByProfileId
		{ 
			get;
			set;
		}

		public PlayerKickedFromClanEvent() { }
		public PlayerKickedFromClanEvent(global::System.String clanid, global::System.String kickedbyprofileid)
		{
			ClanId = clanid;
			KickedByProfileId = kickedbyprofileid;
		}
		public override int GetHashCode()
		{
			return 
			(this.ClanId == null ? 0 : this.ClanId.GetHashCode()) + 
			(this.KickedByProfileId == null ? 0 : this.KickedByProfileId.GetHashCode()) + 0
			;
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as PlayerKickedFromClanEvent);
		}
		public bool Equals(PlayerKickedFromClanEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
				object.Equals(this.ClanId, other.ClanId) &&
				object.Equals(this.KickedByProfileId, other.KickedByProfileId) &&
				true;
		}
		public override string ToString()
		{
			return "PlayerKickedFromClanEvent" + 
			", ClanId: " + ClanId + 
			", KickedByProfileId: " + KickedByProfileId;
		}
	}
#pragma warning restore 1591
}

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
	public sealed class PlayerRejectedByClanEvent : global::Evrino.MadDogs.Game.Events.IEvent, global::System.IEquatable<PlayerRejectedByClanEvent>
	{
		public global::System.String ClanId
		{ 
			get;
			set;
		}
		public global::System.String RejectingProfileId
		{ 
			get;
			set;
		}

		public PlayerRejectedByClanEvent() { }
		public PlayerRejectedByClanEvent(global::System.String clanid, global::System.String rejectingprofileid)
		{
			ClanId = clanid;
			RejectingProfileId = rejectingprofileid;
		}
		public override int GetHashCode()
		{
			return 
			(this.ClanId == null ? 0 : this.ClanId.GetHashCode()) + 
			(this.RejectingProfileId == null ? 0 : this.RejectingProfileId.GetHashCode()) + 0
			;
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as PlayerRejectedByClanEvent);
		}
		public bool Equals(PlayerRejectedByClanEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
				object.Equals(this.ClanId, other.ClanId) &&
				object.Equals(this.RejectingProfileId, other.RejectingProfileId) &&
				true;
		}
		public override string ToString()
		{
			return "PlayerRejectedByClanEvent" + 
			", ClanId: " + ClanId + 
			", RejectingProfileId: " + RejectingProfileId;
		}
	}
#pragma warning restore 1591
}

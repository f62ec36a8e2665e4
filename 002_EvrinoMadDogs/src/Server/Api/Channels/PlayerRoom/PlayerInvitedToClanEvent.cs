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
	public sealed class PlayerInvitedToClanEvent : global::Evrino.MadDogs.Game.Events.IEvent, global::System.IEquatable<PlayerInvitedToClanEvent>
	{
		public global::System.String ClanId
		{ 
			get;
			set;
		}
		public global::System.String InvitedByProfileId
		{ 
			get;
			set;
		}

		public PlayerInvitedToClanEvent() { }
		public PlayerInvitedToClanEvent(global::System.String clanid, global::System.String invitedbyprofileid)
		{
			ClanId = clanid;
			InvitedByProfileId = invitedbyprofileid;
		}
		public override int GetHashCode()
		{
			return 
			(this.ClanId == null ? 0 : this.ClanId.GetHashCode()) + 
			(this.InvitedByProfileId == null ? 0 : this.InvitedByProfileId.GetHashCode()) + 0
			;
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as PlayerInvitedToClanEvent);
		}
		public bool Equals(PlayerInvitedToClanEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
				object.Equals(this.ClanId, other.ClanId) &&
				object.Equals(this.InvitedByProfileId, other.InvitedByProfileId) &&
				true;
		}
		public override string ToString()
		{
			return "PlayerInvitedToClanEvent" + 
			", ClanId: " + ClanId + 
			", InvitedByProfileId: " + InvitedByProfileId;
		}
	}
#pragma warning restore 1591
}

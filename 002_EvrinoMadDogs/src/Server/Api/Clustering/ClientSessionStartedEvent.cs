using System.Security;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Runtime.Serialization.Json;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Clustering
{
	#pragma warning disable 1591

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClientSessionStartedEvent : global::Evrino.MadDogs.Game.Events.IEvent, global::System.IEquatable<ClientSessionStartedEvent>
	{
		public global::System.String AccountId
		{ 
			get;
			set;
		}

		public ClientSessionStartedEvent() { }
		public ClientSessionStartedEvent(global::System.String accountid)
		{
			AccountId = accountid;
		}
		public override int GetHashCode()
		{
			return 
			(this.AccountId == null ? 0 : this.AccountId.GetHashCode()) + 0
			;
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClientSessionStartedEvent);
		}
		public bool Equals(ClientSessionStartedEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
				object.Equals(this.AccountId, other.AccountId) &&
				true;
		}
		public override string ToString()
		{
			return "ClientSessionStartedEvent" + 
			", AccountId: " + AccountId;
		}
	}
#pragma warning restore 1591
}

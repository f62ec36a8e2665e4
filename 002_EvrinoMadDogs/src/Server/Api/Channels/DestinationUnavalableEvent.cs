using System.Security;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Runtime.Serialization.Json;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels
{
	#pragma warning disable 1591

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class DestinationUnavalableEvent : global::Evrino.MadDogs.Game.Events.IEvent, global::System.IEquatable<DestinationUnavalableEvent>
	{
		public global::System.String Destination
		{ 
			get;
			set;
		}

		public DestinationUnavalableEvent() { }
		public DestinationUnavalableEvent(global::System.String destination)
		{
			Destination = destination;
		}
		public override int GetHashCode()
		{
			return 
			(this.Destination == null ? 0 : this.Destination.GetHashCode()) + 0
			;
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as DestinationUnavalableEvent);
		}
		public bool Equals(DestinationUnavalableEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
				object.Equals(this.Destination, other.Destination) &&
				true;
		}
		public override string ToString()
		{
			return "DestinationUnavalableEvent" + 
			", Destination: " + Destination;
		}
	}
#pragma warning restore 1591
}

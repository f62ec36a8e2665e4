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
	public sealed class LeaveRoomResponse : global::Evrino.MadDogs.Server.Api.IResponse, global::System.IEquatable<LeaveRoomResponse>
	{
		public global::System.Boolean IsSuccessful
		{ 
			get;
			set;
		}

		public LeaveRoomResponse() { }
		public LeaveRoomResponse(global::System.Boolean issuccessful)
		{
			IsSuccessful = issuccessful;
		}
		public override int GetHashCode()
		{
			return 
			(this.IsSuccessful == false ? 0 : this.IsSuccessful.GetHashCode()) + 0
			;
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as LeaveRoomResponse);
		}
		public bool Equals(LeaveRoomResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
				object.Equals(this.IsSuccessful, other.IsSuccessful) &&
				true;
		}
		public override string ToString()
		{
			return "LeaveRoomResponse" + 
			", IsSuccessful: " + IsSuccessful.ToString();
		}
	}
#pragma warning restore 1591
}

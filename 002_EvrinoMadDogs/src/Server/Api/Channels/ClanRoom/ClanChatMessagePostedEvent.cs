using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ClanChatMessagePostedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<ClanChatMessagePostedEvent>
	{
		public ClanMessageInfo Message { get; set; }
		
		public ClanChatMessagePostedEvent()
		{
		}

		public ClanChatMessagePostedEvent(ClanMessageInfo message)
		{
			this.Message = message;
		}

		public override int GetHashCode()
		{
			return ((Message == null ? 0 : Message.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ClanChatMessagePostedEvent);
		}
		
		public bool Equals(ClanChatMessagePostedEvent other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(Message, other.Message);
		}

		public override string ToString()
		{
			return "ClanChatMessagePostedEvent, Message: " + Message?.ToString();
		}

	}

}

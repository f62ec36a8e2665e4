using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ClanChatMessageOfTheDayChangedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<ClanChatMessageOfTheDayChangedEvent>
	{
		public ClanMessageInfo Message { get; set; }
		
		public ClanChatMessageOfTheDayChangedEvent()
		{
		}

		public ClanChatMessageOfTheDayChangedEvent(ClanMessageInfo message)
		{
			this.Message = message;
		}

		public override int GetHashCode()
		{
			return ((Message == null ? 0 : Message.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ClanChatMessageOfTheDayChangedEvent);
		}
		
		public bool Equals(ClanChatMessageOfTheDayChangedEvent other)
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
			return "ClanChatMessageOfTheDayChangedEvent, Message: " + Message?.ToString();
		}

	}

}

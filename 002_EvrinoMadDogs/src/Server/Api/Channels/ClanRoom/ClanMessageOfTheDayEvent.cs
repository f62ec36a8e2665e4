using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ClanMessageOfTheDayEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<ClanMessageOfTheDayEvent>
	{
		public string Text { get; set; }
		public DateTime ExpirationTime { get; set; }
		
		public ClanMessageOfTheDayEvent()
		{
		}

		public ClanMessageOfTheDayEvent(string text, System.DateTime expirationtime)
		{
			this.Text = text;
			this.ExpirationTime = expirationtime;
		}

		public override int GetHashCode()
		{
			return ((Text == null ? 0 : Text.GetHashCode())) + ((ExpirationTime == default(System.DateTime) ? 0 : ExpirationTime.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ClanMessageOfTheDayEvent);
		}
		
		public bool Equals(ClanMessageOfTheDayEvent other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(Text, other.Text) && 
				object.Equals(ExpirationTime, other.ExpirationTime);
		}

		public override string ToString()
		{
			return "ClanMessageOfTheDayEvent, Text: " + Text + ", ExpirationTime: " + ExpirationTime.ToString();
		}

	}

}

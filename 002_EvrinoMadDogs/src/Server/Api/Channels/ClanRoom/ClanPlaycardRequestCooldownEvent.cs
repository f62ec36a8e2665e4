using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ClanPlaycardRequestCooldownEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<ClanPlaycardRequestCooldownEvent>
	{
		public TimeSpan Cooldown { get; set; }
		
		public ClanPlaycardRequestCooldownEvent()
		{
		}

		public ClanPlaycardRequestCooldownEvent(System.TimeSpan cooldown)
		{
			this.Cooldown = cooldown;
		}

		public override int GetHashCode()
		{
			return ((Cooldown == default(System.TimeSpan) ? 0 : Cooldown.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ClanPlaycardRequestCooldownEvent);
		}
		
		public bool Equals(ClanPlaycardRequestCooldownEvent other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(Cooldown, other.Cooldown);
		}

		public override string ToString()
		{
			return "ClanPlaycardRequestCooldownEvent, Cooldown: " + Cooldown.ToString();
		}

	}

}

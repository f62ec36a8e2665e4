using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ClanPlaycardAskedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<ClanPlaycardAskedEvent>
	{
		public string AskingMemberId { get; set; }
		public string PlaycardTemplateId { get; set; }
		public int Quantity { get; set; }
		public DateTime ExpirationTime { get; set; }
		
		public ClanPlaycardAskedEvent()
		{
		}

		public ClanPlaycardAskedEvent(string askingmemberid, string playcardtemplateid, int quantity, System.DateTime expirationtime)
		{
			this.AskingMemberId = askingmemberid;
			this.PlaycardTemplateId = playcardtemplateid;
			this.Quantity = quantity;
			this.ExpirationTime = expirationtime;
		}

		public override int GetHashCode()
		{
			return ((AskingMemberId == null ? 0 : AskingMemberId.GetHashCode())) + ((PlaycardTemplateId == null ? 0 : PlaycardTemplateId.GetHashCode())) + ((Quantity == 0 ? 0 : Quantity.GetHashCode())) + ((ExpirationTime == default(System.DateTime) ? 0 : ExpirationTime.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ClanPlaycardAskedEvent);
		}
		
		public bool Equals(ClanPlaycardAskedEvent other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(AskingMemberId, other.AskingMemberId) && 
				object.Equals(PlaycardTemplateId, other.PlaycardTemplateId) && 
				object.Equals(Quantity, other.Quantity) && 
				object.Equals(ExpirationTime, other.ExpirationTime);
		}

		public override string ToString()
		{
			return "ClanPlaycardAskedEvent, AskingMemberId: " + AskingMemberId + ", PlaycardTemplateId: " + PlaycardTemplateId + ", Quantity: " + Quantity.ToString() + ", ExpirationTime: " + ExpirationTime.ToString();
		}

	}

}

using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ClanPlaycardDonatedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<ClanPlaycardDonatedEvent>
	{
		public string DonatingMemberId { get; set; }
		public string AskingPlayerId { get; set; }
		public int Quantity { get; set; }
		public int QuantityRemaining { get; set; }
		
		public ClanPlaycardDonatedEvent()
		{
		}

		public ClanPlaycardDonatedEvent(string donatingmemberid, string askingplayerid, int quantity, int quantityremaining)
		{
			this.DonatingMemberId = donatingmemberid;
			this.AskingPlayerId = askingplayerid;
			this.Quantity = quantity;
			this.QuantityRemaining = quantityremaining;
		}

		public override int GetHashCode()
		{
			return ((DonatingMemberId == null ? 0 : DonatingMemberId.GetHashCode())) + ((AskingPlayerId == null ? 0 : AskingPlayerId.GetHashCode())) + ((Quantity == 0 ? 0 : Quantity.GetHashCode())) + ((QuantityRemaining == 0 ? 0 : QuantityRemaining.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ClanPlaycardDonatedEvent);
		}
		
		public bool Equals(ClanPlaycardDonatedEvent other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(DonatingMemberId, other.DonatingMemberId) && 
				object.Equals(AskingPlayerId, other.AskingPlayerId) && 
				object.Equals(Quantity, other.Quantity) && 
				object.Equals(QuantityRemaining, other.QuantityRemaining);
		}

		public override string ToString()
		{
			return "ClanPlaycardDonatedEvent, DonatingMemberId: " + DonatingMemberId + ", AskingPlayerId: " + AskingPlayerId + ", Quantity: " + Quantity.ToString() + ", QuantityRemaining: " + QuantityRemaining.ToString();
		}

	}

}

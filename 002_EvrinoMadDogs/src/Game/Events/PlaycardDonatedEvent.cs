using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlaycardDonatedEvent : IEvent, IEquatable<PlaycardDonatedEvent>
    {
        public string PlaycardTemplateId { get; set; }

        public int Quantity { get; set; }


        public PlaycardDonatedEvent()
        { }

        public PlaycardDonatedEvent(
             string playcardTemplateId
            , int quantity
        )
        {
            PlaycardTemplateId = playcardTemplateId;
            Quantity = quantity;
        }


        public override Int32 GetHashCode()
        {
            return
                (PlaycardTemplateId == default(String) ? 0 : PlaycardTemplateId.GetHashCode()) +
                (Quantity == default(Int32) ? 0 : Quantity.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as PlaycardDonatedEvent);
        }

        public Boolean Equals(PlaycardDonatedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(PlaycardTemplateId, other.PlaycardTemplateId)
                && Object.Equals(Quantity, other.Quantity)
            ;
        }

        public override String ToString()
        {
            return
                "PlaycardDonatedEvent" +
                ", PlaycardTemplateId: " + PlaycardTemplateId +
                ", Quantity: " + Quantity
            ;
        }
    }
}

using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PersonalSpecialOfferReceivedEvent : IEvent, IEquatable<PersonalSpecialOfferReceivedEvent>
    {
        public string PersonalSpecialOffer { get; set; }

        public PersonalSpecialOfferReceivedEvent() { }
        public PersonalSpecialOfferReceivedEvent(string personalSpecialOffer)
        {
            this.PersonalSpecialOffer = personalSpecialOffer;
        }

        public override int GetHashCode()
        {
            return this.PersonalSpecialOffer == null ? 0 : this.PersonalSpecialOffer.GetHashCode();
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as PersonalSpecialOfferReceivedEvent);
        }

        /// <summary>
        /// Check equality with another PersonalSpecialOfferReceivedEvent
        /// </summary>
        /// <param name="other">A instance of PersonalSpecialOfferReceivedEvent to compare</param>
        /// <returns>true if all fields of PersonalSpecialOfferReceivedEvent equals</returns>
        public bool Equals(PersonalSpecialOfferReceivedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.PersonalSpecialOffer, other.PersonalSpecialOffer));
        }

        public override string ToString()
        {
            return "PersonalSpecialOfferReceivedEvent" +
                ", PersonalSpecialOffer: " + this.PersonalSpecialOffer;
        }
    }
}

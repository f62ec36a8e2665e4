using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PromoCodeActivatedEvent : IEvent, IEquatable<PromoCodeActivatedEvent>
    {
        public string PromoCode { get; set; }


        public PromoCodeActivatedEvent()
        { }

        public PromoCodeActivatedEvent(
             string promoCode
        )
        {
            PromoCode = promoCode;
        }


        public override Int32 GetHashCode()
        {
            return
                (PromoCode == default(String) ? 0 : PromoCode.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as PromoCodeActivatedEvent);
        }

        public Boolean Equals(PromoCodeActivatedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(PromoCode, other.PromoCode)
            ;
        }

        public override String ToString()
        {
            return
                "PromoCodeActivatedEvent" +
                ", PromoCode: " + PromoCode
            ;
        }
    }
}

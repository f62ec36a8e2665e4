using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlaycardRemovedFromSquadEvent : IEvent, IEquatable<PlaycardRemovedFromSquadEvent>
    {
        public int PlaycardItemId { get; set; }

        public int FromSquadOrdinalNumber { get; set; }


        public PlaycardRemovedFromSquadEvent()
        { }

        public PlaycardRemovedFromSquadEvent(
             int playcardItemId
            , int fromSquadOrdinalNumber
        )
        {
            PlaycardItemId = playcardItemId;
            FromSquadOrdinalNumber = fromSquadOrdinalNumber;
        }


        public override Int32 GetHashCode()
        {
            return
                (PlaycardItemId == default(Int32) ? 0 : PlaycardItemId.GetHashCode()) +
                (FromSquadOrdinalNumber == default(Int32) ? 0 : FromSquadOrdinalNumber.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as PlaycardRemovedFromSquadEvent);
        }

        public Boolean Equals(PlaycardRemovedFromSquadEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(PlaycardItemId, other.PlaycardItemId)
                && Object.Equals(FromSquadOrdinalNumber, other.FromSquadOrdinalNumber)
            ;
        }

        public override String ToString()
        {
            return
                "PlaycardRemovedFromSquadEvent" +
                ", PlaycardItemId: " + PlaycardItemId +
                ", FromSquadOrdinalNumber: " + FromSquadOrdinalNumber
            ;
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlaycardAddedToSquadEvent : IEvent, IEquatable<PlaycardAddedToSquadEvent>
    {
        public int PlaycardItemId { get; set; }

        public int SquadOrdinalNumber { get; set; }


        public PlaycardAddedToSquadEvent()
        { }

        public PlaycardAddedToSquadEvent(
             int playcardItemId
            , int squadOrdinalNumber
        )
        {
            PlaycardItemId = playcardItemId;
            SquadOrdinalNumber = squadOrdinalNumber;
        }


        public override Int32 GetHashCode()
        {
            return
                (PlaycardItemId == default(Int32) ? 0 : PlaycardItemId.GetHashCode()) +
                (SquadOrdinalNumber == default(Int32) ? 0 : SquadOrdinalNumber.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as PlaycardAddedToSquadEvent);
        }

        public Boolean Equals(PlaycardAddedToSquadEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(PlaycardItemId, other.PlaycardItemId)
                && Object.Equals(SquadOrdinalNumber, other.SquadOrdinalNumber)
            ;
        }

        public override String ToString()
        {
            return
                "PlaycardAddedToSquadEvent" +
                ", PlaycardItemId: " + PlaycardItemId +
                ", SquadOrdinalNumber: " + SquadOrdinalNumber
            ;
        }
    }
}

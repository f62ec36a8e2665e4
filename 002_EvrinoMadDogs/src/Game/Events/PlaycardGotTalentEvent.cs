using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlaycardGotTalentEvent : IEvent, IEquatable<PlaycardGotTalentEvent>
    {
        public int PlaycardItemId { get; set; }

        public string PlaycardTemplateId { get; set; }

        public string TalentTemplateId { get; set; }

        public int TalentNumber { get; set; }


        public PlaycardGotTalentEvent()
        { }

        public PlaycardGotTalentEvent(
             int playcardItemId
            , string playcardTemplateId
            , string talentTemplateId
            , int talentNumber
        )
        {
            PlaycardItemId = playcardItemId;
            PlaycardTemplateId = playcardTemplateId;
            TalentTemplateId = talentTemplateId;
            TalentNumber = talentNumber;
        }


        public override Int32 GetHashCode()
        {
            return
                (PlaycardItemId == default(Int32) ? 0 : PlaycardItemId.GetHashCode()) +
                (PlaycardTemplateId == default(String) ? 0 : PlaycardTemplateId.GetHashCode()) +
                (TalentTemplateId == default(String) ? 0 : TalentTemplateId.GetHashCode()) +
                (TalentNumber == default(Int32) ? 0 : TalentNumber.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as PlaycardGotTalentEvent);
        }

        public Boolean Equals(PlaycardGotTalentEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(PlaycardItemId, other.PlaycardItemId)
                && Object.Equals(PlaycardTemplateId, other.PlaycardTemplateId)
                && Object.Equals(TalentTemplateId, other.TalentTemplateId)
                && Object.Equals(TalentNumber, other.TalentNumber)
            ;
        }

        public override String ToString()
        {
            return
                "PlaycardGotTalentEvent" +
                ", PlaycardItemId: " + PlaycardItemId +
                ", PlaycardTemplateId: " + PlaycardTemplateId +
                ", TalentTemplateId: " + TalentTemplateId +
                ", TalentNumber: " + TalentNumber
            ;
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlaycardLostTalentEvent : IEvent, IEquatable<PlaycardLostTalentEvent>
    {
        public int PlaycardItemId { get; set; }

        public string PlaycardTemplateId { get; set; }

        public string TalentTemplateId { get; set; }

        public int TalentsRemaining { get; set; }


        public PlaycardLostTalentEvent()
        { }

        public PlaycardLostTalentEvent(
             int playcardItemId
            , string playcardTemplateId
            , string talentTemplateId
            , int talentsRemaining
        )
        {
            PlaycardItemId = playcardItemId;
            PlaycardTemplateId = playcardTemplateId;
            TalentTemplateId = talentTemplateId;
            TalentsRemaining = talentsRemaining;
        }


        public override Int32 GetHashCode()
        {
            return
                (PlaycardItemId == default(Int32) ? 0 : PlaycardItemId.GetHashCode()) +
                (PlaycardTemplateId == default(String) ? 0 : PlaycardTemplateId.GetHashCode()) +
                (TalentTemplateId == default(String) ? 0 : TalentTemplateId.GetHashCode()) +
                (TalentsRemaining == default(Int32) ? 0 : TalentsRemaining.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as PlaycardLostTalentEvent);
        }

        public Boolean Equals(PlaycardLostTalentEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(PlaycardItemId, other.PlaycardItemId)
                && Object.Equals(PlaycardTemplateId, other.PlaycardTemplateId)
                && Object.Equals(TalentTemplateId, other.TalentTemplateId)
                && Object.Equals(TalentsRemaining, other.TalentsRemaining)
            ;
        }

        public override String ToString()
        {
            return
                "PlaycardLostTalentEvent" +
                ", PlaycardItemId: " + PlaycardItemId +
                ", PlaycardTemplateId: " + PlaycardTemplateId +
                ", TalentTemplateId: " + TalentTemplateId +
                ", TalentsRemaining: " + TalentsRemaining
            ;
        }
    }
}

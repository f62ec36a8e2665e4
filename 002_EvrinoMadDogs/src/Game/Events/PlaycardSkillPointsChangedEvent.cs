using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlaycardSkillPointsChangedEvent : IEvent, IEquatable<PlaycardSkillPointsChangedEvent>
    {
        public int PlaycardItemId { get; set; }

        public string PlaycardTemplateId { get; set; }

        public int OriginalSkillPoints { get; set; }

        public int NewSkillPoints { get; set; }

        public int AttemptedValue { get; set; }


        public PlaycardSkillPointsChangedEvent()
        { }

        public PlaycardSkillPointsChangedEvent(
             int playcardItemId
            , string playcardTemplateId
            , int originalSkillPoints
            , int newSkillPoints
            , int attemptedValue
        )
        {
            PlaycardItemId = playcardItemId;
            PlaycardTemplateId = playcardTemplateId;
            OriginalSkillPoints = originalSkillPoints;
            NewSkillPoints = newSkillPoints;
            AttemptedValue = attemptedValue;
        }


        public override Int32 GetHashCode()
        {
            return
                (PlaycardItemId == default(Int32) ? 0 : PlaycardItemId.GetHashCode()) +
                (PlaycardTemplateId == default(String) ? 0 : PlaycardTemplateId.GetHashCode()) +
                (OriginalSkillPoints == default(Int32) ? 0 : OriginalSkillPoints.GetHashCode()) +
                (NewSkillPoints == default(Int32) ? 0 : NewSkillPoints.GetHashCode()) +
                (AttemptedValue == default(Int32) ? 0 : AttemptedValue.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as PlaycardSkillPointsChangedEvent);
        }

        public Boolean Equals(PlaycardSkillPointsChangedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(PlaycardItemId, other.PlaycardItemId)
                && Object.Equals(PlaycardTemplateId, other.PlaycardTemplateId)
                && Object.Equals(OriginalSkillPoints, other.OriginalSkillPoints)
                && Object.Equals(NewSkillPoints, other.NewSkillPoints)
                && Object.Equals(AttemptedValue, other.AttemptedValue)
            ;
        }

        public override String ToString()
        {
            return
                "PlaycardSkillPointsChangedEvent" +
                ", PlaycardItemId: " + PlaycardItemId +
                ", PlaycardTemplateId: " + PlaycardTemplateId +
                ", OriginalSkillPoints: " + OriginalSkillPoints +
                ", NewSkillPoints: " + NewSkillPoints +
                ", AttemptedValue: " + AttemptedValue
            ;
        }
    }
}

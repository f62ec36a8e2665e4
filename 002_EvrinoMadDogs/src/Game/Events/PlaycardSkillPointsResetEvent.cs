using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlaycardSkillPointsResetEvent : IEvent, IEquatable<PlaycardSkillPointsResetEvent>
    {
        public int PlaycardItemId { get; set; }

        public string PlaycardTemplateId { get; set; }

        public int SkillPointsAdded { get; set; }

        public WeaponType WeaponType { get; set; }

        public float OriginalAccuracy { get; set; }

        public float OriginalCriticalStrikeChance { get; set; }

        public float NewAccuracy { get; set; }

        public float NewCriticalStrikeChance { get; set; }


        public PlaycardSkillPointsResetEvent()
        { }

        public PlaycardSkillPointsResetEvent(
             int playcardItemId
            , string playcardTemplateId
            , int skillPointsAdded
            , WeaponType weaponType
            , float originalAccuracy
            , float originalCriticalStrikeChance
            , float newAccuracy
            , float newCriticalStrikeChance
        )
        {
            PlaycardItemId = playcardItemId;
            PlaycardTemplateId = playcardTemplateId;
            SkillPointsAdded = skillPointsAdded;
            WeaponType = weaponType;
            OriginalAccuracy = originalAccuracy;
            OriginalCriticalStrikeChance = originalCriticalStrikeChance;
            NewAccuracy = newAccuracy;
            NewCriticalStrikeChance = newCriticalStrikeChance;
        }


        public override Int32 GetHashCode()
        {
            return
                (PlaycardItemId == default(Int32) ? 0 : PlaycardItemId.GetHashCode()) +
                (PlaycardTemplateId == default(String) ? 0 : PlaycardTemplateId.GetHashCode()) +
                (SkillPointsAdded == default(Int32) ? 0 : SkillPointsAdded.GetHashCode()) +
                (WeaponType == default(WeaponType) ? 0 : WeaponType.GetHashCode()) +
                (OriginalAccuracy == default(Single) ? 0 : OriginalAccuracy.GetHashCode()) +
                (OriginalCriticalStrikeChance == default(Single) ? 0 : OriginalCriticalStrikeChance.GetHashCode()) +
                (NewAccuracy == default(Single) ? 0 : NewAccuracy.GetHashCode()) +
                (NewCriticalStrikeChance == default(Single) ? 0 : NewCriticalStrikeChance.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as PlaycardSkillPointsResetEvent);
        }

        public Boolean Equals(PlaycardSkillPointsResetEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(PlaycardItemId, other.PlaycardItemId)
                && Object.Equals(PlaycardTemplateId, other.PlaycardTemplateId)
                && Object.Equals(SkillPointsAdded, other.SkillPointsAdded)
                && Object.Equals(WeaponType, other.WeaponType)
                && Object.Equals(OriginalAccuracy, other.OriginalAccuracy)
                && Object.Equals(OriginalCriticalStrikeChance, other.OriginalCriticalStrikeChance)
                && Object.Equals(NewAccuracy, other.NewAccuracy)
                && Object.Equals(NewCriticalStrikeChance, other.NewCriticalStrikeChance)
            ;
        }

        public override String ToString()
        {
            return
                "PlaycardSkillPointsResetEvent" +
                ", PlaycardItemId: " + PlaycardItemId +
                ", PlaycardTemplateId: " + PlaycardTemplateId +
                ", SkillPointsAdded: " + SkillPointsAdded +
                ", WeaponType: " + WeaponType +
                ", OriginalAccuracy: " + OriginalAccuracy +
                ", OriginalCriticalStrikeChance: " + OriginalCriticalStrikeChance +
                ", NewAccuracy: " + NewAccuracy +
                ", NewCriticalStrikeChance: " + NewCriticalStrikeChance
            ;
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class WeaponUpgradedEvent : IEvent, IEquatable<WeaponUpgradedEvent>
    {
        public int ItemId { get; set; }

        public string TemplateId { get; set; }

        public int OriginalLevel { get; set; }

        public int NewLevel { get; set; }

        public int WeaponPartsForLevelUp { get; set; }

        public ItemsWithQuantity UpgradeCost { get; set; }

        public float Roll { get; set; }

        public float Difficulty { get; set; }

        public bool IsSuccess { get; set; }


        public WeaponUpgradedEvent()
        { }

        public WeaponUpgradedEvent(
             int itemId
            , string templateId
            , int originalLevel
            , int newLevel
            , int weaponPartsForLevelUp
            , ItemsWithQuantity upgradeCost
            , float roll
            , float difficulty
            , bool isSuccess
        )
        {
            ItemId = itemId;
            TemplateId = templateId;
            OriginalLevel = originalLevel;
            NewLevel = newLevel;
            WeaponPartsForLevelUp = weaponPartsForLevelUp;
            UpgradeCost = upgradeCost;
            Roll = roll;
            Difficulty = difficulty;
            IsSuccess = isSuccess;
        }


        public override Int32 GetHashCode()
        {
            return
                (ItemId == default(Int32) ? 0 : ItemId.GetHashCode()) +
                (TemplateId == default(String) ? 0 : TemplateId.GetHashCode()) +
                (OriginalLevel == default(Int32) ? 0 : OriginalLevel.GetHashCode()) +
                (NewLevel == default(Int32) ? 0 : NewLevel.GetHashCode()) +
                (WeaponPartsForLevelUp == default(Int32) ? 0 : WeaponPartsForLevelUp.GetHashCode()) +
                (UpgradeCost == null ? 0 : UpgradeCost.GetHashCode()) +
                (Roll == default(Single) ? 0 : Roll.GetHashCode()) +
                (Difficulty == default(Single) ? 0 : Difficulty.GetHashCode()) +
                (IsSuccess == default(Boolean) ? 0 : IsSuccess.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as WeaponUpgradedEvent);
        }

        public Boolean Equals(WeaponUpgradedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(ItemId, other.ItemId)
                && Object.Equals(TemplateId, other.TemplateId)
                && Object.Equals(OriginalLevel, other.OriginalLevel)
                && Object.Equals(NewLevel, other.NewLevel)
                && Object.Equals(WeaponPartsForLevelUp, other.WeaponPartsForLevelUp)
                && Object.Equals(UpgradeCost, other.UpgradeCost)
                && Object.Equals(Roll, other.Roll)
                && Object.Equals(Difficulty, other.Difficulty)
                && Object.Equals(IsSuccess, other.IsSuccess)
            ;
        }

        public override String ToString()
        {
            return
                "WeaponUpgradedEvent" +
                ", ItemId: " + ItemId +
                ", TemplateId: " + TemplateId +
                ", OriginalLevel: " + OriginalLevel +
                ", NewLevel: " + NewLevel +
                ", WeaponPartsForLevelUp: " + WeaponPartsForLevelUp +
                ", UpgradeCost: " + UpgradeCost +
                ", Roll: " + Roll +
                ", Difficulty: " + Difficulty +
                ", IsSuccess: " + IsSuccess
            ;
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlaycardUpgradedEvent : IEvent, IEquatable<PlaycardUpgradedEvent>, ITrackedEvent
    {
        public int PlaycardItemId { get; set; }

        public string PlaycardTemplateId { get; set; }

        public int OriginalLevel { get; set; }

        public int NewLevel { get; set; }

        public int QuantityForLevelUp { get; set; }

        public ItemsWithQuantity UpgradeCost { get; set; }

        public bool TokenUsed { get; set; }

        public WeaponType WeaponType { get; set; }

        public string DefaultSkinSetTemplateId { get; set; }


        public PlaycardUpgradedEvent()
        { }

        public PlaycardUpgradedEvent(
             int playcardItemId
            , string playcardTemplateId
            , int originalLevel
            , int newLevel
            , int quantityForLevelUp
            , ItemsWithQuantity upgradeCost
            , bool tokenUsed
            , WeaponType weaponType
            , string defaultSkinSetTemplateId
        )
        {
            PlaycardItemId = playcardItemId;
            PlaycardTemplateId = playcardTemplateId;
            OriginalLevel = originalLevel;
            NewLevel = newLevel;
            QuantityForLevelUp = quantityForLevelUp;
            UpgradeCost = upgradeCost;
            TokenUsed = tokenUsed;
            WeaponType = weaponType;
            DefaultSkinSetTemplateId = defaultSkinSetTemplateId;
        }


        public override Int32 GetHashCode()
        {
            return
                (PlaycardItemId == default(Int32) ? 0 : PlaycardItemId.GetHashCode()) +
                (PlaycardTemplateId == default(String) ? 0 : PlaycardTemplateId.GetHashCode()) +
                (OriginalLevel == default(Int32) ? 0 : OriginalLevel.GetHashCode()) +
                (NewLevel == default(Int32) ? 0 : NewLevel.GetHashCode()) +
                (QuantityForLevelUp == default(Int32) ? 0 : QuantityForLevelUp.GetHashCode()) +
                (UpgradeCost == null ? 0 : UpgradeCost.GetHashCode()) +
                (TokenUsed == default(Boolean) ? 0 : TokenUsed.GetHashCode()) +
                (WeaponType == default(WeaponType) ? 0 : WeaponType.GetHashCode()) +
                (DefaultSkinSetTemplateId == default(String) ? 0 : DefaultSkinSetTemplateId.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as PlaycardUpgradedEvent);
        }

        public Boolean Equals(PlaycardUpgradedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(PlaycardItemId, other.PlaycardItemId)
                && Object.Equals(PlaycardTemplateId, other.PlaycardTemplateId)
                && Object.Equals(OriginalLevel, other.OriginalLevel)
                && Object.Equals(NewLevel, other.NewLevel)
                && Object.Equals(QuantityForLevelUp, other.QuantityForLevelUp)
                && Object.Equals(UpgradeCost, other.UpgradeCost)
                && Object.Equals(TokenUsed, other.TokenUsed)
                && Object.Equals(WeaponType, other.WeaponType)
                && Object.Equals(DefaultSkinSetTemplateId, other.DefaultSkinSetTemplateId)
            ;
        }

        public override String ToString()
        {
            return
                "PlaycardUpgradedEvent" +
                ", PlaycardItemId: " + PlaycardItemId +
                ", PlaycardTemplateId: " + PlaycardTemplateId +
                ", OriginalLevel: " + OriginalLevel +
                ", NewLevel: " + NewLevel +
                ", QuantityForLevelUp: " + QuantityForLevelUp +
                ", UpgradeCost: " + UpgradeCost +
                ", TokenUsed: " + TokenUsed +
                ", WeaponType: " + WeaponType +
                ", DefaultSkinSetTemplateId: " + DefaultSkinSetTemplateId
            ;
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class BattleUtilityItemUsedEvent : IEvent, IEquatable<BattleUtilityItemUsedEvent>, ITrackedEvent
    {
        public string PlaycardTemplateId { get; set; }

        public string UtilityItemTemplateId { get; set; }

        public int UseCount { get; set; }


        public BattleUtilityItemUsedEvent()
        { }

        public BattleUtilityItemUsedEvent(
             string playcardTemplateId
            , string utilityItemTemplateId
            , int useCount
        )
        {
            PlaycardTemplateId = playcardTemplateId;
            UtilityItemTemplateId = utilityItemTemplateId;
            UseCount = useCount;
        }


        public override Int32 GetHashCode()
        {
            return
                (PlaycardTemplateId == default(String) ? 0 : PlaycardTemplateId.GetHashCode()) +
                (UtilityItemTemplateId == default(String) ? 0 : UtilityItemTemplateId.GetHashCode()) +
                (UseCount == default(Int32) ? 0 : UseCount.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as BattleUtilityItemUsedEvent);
        }

        public Boolean Equals(BattleUtilityItemUsedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(PlaycardTemplateId, other.PlaycardTemplateId)
                && Object.Equals(UtilityItemTemplateId, other.UtilityItemTemplateId)
                && Object.Equals(UseCount, other.UseCount)
            ;
        }

        public override String ToString()
        {
            return
                "BattleUtilityItemUsedEvent" +
                ", PlaycardTemplateId: " + PlaycardTemplateId +
                ", UtilityItemTemplateId: " + UtilityItemTemplateId +
                ", UseCount: " + UseCount
            ;
        }
    }
}

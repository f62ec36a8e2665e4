using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlayerLeveledUpEvent : IEvent, IEquatable<PlayerLeveledUpEvent>
    {
        public int OriginalLevel { get; set; }

        public int NewLevel { get; set; }

        public int ExperienceCost { get; set; }


        public PlayerLeveledUpEvent()
        { }

        public PlayerLeveledUpEvent(
             int originalLevel
            , int newLevel
            , int experienceCost
        )
        {
            OriginalLevel = originalLevel;
            NewLevel = newLevel;
            ExperienceCost = experienceCost;
        }


        public override Int32 GetHashCode()
        {
            return
                (OriginalLevel == default(Int32) ? 0 : OriginalLevel.GetHashCode()) +
                (NewLevel == default(Int32) ? 0 : NewLevel.GetHashCode()) +
                (ExperienceCost == default(Int32) ? 0 : ExperienceCost.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as PlayerLeveledUpEvent);
        }

        public Boolean Equals(PlayerLeveledUpEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(OriginalLevel, other.OriginalLevel)
                && Object.Equals(NewLevel, other.NewLevel)
                && Object.Equals(ExperienceCost, other.ExperienceCost)
            ;
        }

        public override String ToString()
        {
            return
                "PlayerLeveledUpEvent" +
                ", OriginalLevel: " + OriginalLevel +
                ", NewLevel: " + NewLevel +
                ", ExperienceCost: " + ExperienceCost
            ;
        }
    }
}

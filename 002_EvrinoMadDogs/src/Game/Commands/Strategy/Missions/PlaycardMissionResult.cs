using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Strategy.Missions
{
    /// <summary>
    /// Contains information about mission result
    /// </summary>
    [Serializable]
    public sealed class PlaycardMissionResult : IComparable<PlaycardMissionResult>
    {
        /// <summary>
        /// Gets or sets the playcard template identifier
        /// </summary>
        public String TemplateId { get; set; }

        /// <summary>
        /// Gets or sets the playcard (agent) identifier
        /// </summary>
        public Int32 ItemId { get; set; }

        /// <summary>
        /// Gets or sets the ranged weapon template identifier of agent
        /// </summary>
        public String RangedWeaponTemplateId { get; set; }

        /// <summary>
        /// Gets or sets the melee weapon template identifier of agent
        /// </summary>
        public String MeleeWeaponTemplateId { get; set; }

        /// <summary>
        /// Gets or sets the utility item template identifier of agent
        /// </summary>
        public String UtilityItemTemplateId { get; set; }

        /// <summary>
        /// Gets or sets the kill results
        /// </summary>
        public OrderedSet<PlaycardKillResult> Kills { get; set; }

        /// <summary>
        /// Gets or sets a value indicating how many attacks the agent had performed
        /// </summary>
        public Int32 Attacks { get; set; }

        /// <summary>
        /// Gets or sets a value indicating how far the agent ran on the field
        /// </summary>
        public Int32 Steps { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the agent has been killed during the match or does not take part in the match
        /// </summary>
        public Boolean IsDead { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the agent utilized utility item or not
        /// </summary>
        public Boolean UtilityItemIsUsed { get; set; }

        /// <summary>
        /// Gets or sets how many times the agent used its utility item
        /// </summary>
        public Int32 UtilityItemUseCount { get; set; }

        /// <summary>
        /// Gets or sets the skin template identifier of agent
        /// </summary>
        public String SkinTemplateId { get; set; }

        /// <summary>
        /// Gets or sets the level of agent
        /// </summary>
        public Int32 Level { get; set; }

        /// <summary>
        /// Gets or sets the hit points the agent had at the end of the match
        /// </summary>
        public Int32 HitPoints { get; set; }

        #region Object members

        public override Boolean Equals(Object obj)
        {
            // The as-cast turns any other type into null, so such an argument compares unequal.
            return this.Equals(obj as PlaycardMissionResult);
        }

        public override int GetHashCode()
        {
            // Uses ItemId alone, in line with Equals and CompareTo.
            return this.ItemId;
        }

        #endregion

        #region IEquatable members

        public Boolean Equals(PlaycardMissionResult other)
        {
            if (other == null)
            {
                return false;
            }

            // Records are equal when they describe the same agent, whatever their stats, equipment
            // or kills.
            return this.ItemId == other.ItemId;
        }
        #endregion

        #region IComparable members

        /// <summary>
        /// Explicit implementation, reachable only through
        /// IComparable&lt;PlaycardMissionResult&gt;. It orders by ItemId and places null before any
        /// instance.
        /// </summary>
        Int32 IComparable<PlaycardMissionResult>.CompareTo(PlaycardMissionResult other)
        {
            if (other == null)
            {
                return 1;
            }

            return this.ItemId.CompareTo(other.ItemId);
        }

        #endregion
        
        public override String ToString()
        {
            // Kills must be non-null here, since Select throws on a null source. Kills are listed
            // in the set's enumeration order.
            return String.Format("Playcard Id: {0}, Kills: ({1}), Utility Item Is Used: {2}.", this.ItemId, String.Join(", ", this.Kills.Select(k => k.ToString()).ToArray()), this.UtilityItemIsUsed);
        }
    }
}

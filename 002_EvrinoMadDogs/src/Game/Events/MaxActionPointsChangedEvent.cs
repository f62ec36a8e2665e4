using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Team's MaxActionPoints changed event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class MaxActionPointsChangedEvent : IEvent, IEquatable<MaxActionPointsChangedEvent>
    {
        #region Properties

        /// <summary>
        /// Team's MaxActionPoints changed.
        /// </summary>
        public Game.Components.Tactical.TeamId Team { get; set; }

        /// <summary>
        /// Who changed team's MaxActionPoints (ability, status effect or other entity).
        /// </summary>
        public Game.Components.Tactical.Identity ChangeSource { get; set; }

        /// <summary>
        /// Previous MaxActionPoints value.
        /// </summary>
        public int OriginalMaxActionPoints { get; set; }

        /// <summary>
        /// New MaxActionPoints value.
        /// </summary>
        public int MaxActionPoints { get; set; }

        /// <summary>
        /// Attempted MaxActionPoints value.
        /// </summary>
        public int AttemptedValue { get; set; }

        /// <summary>
        /// Delta value.
        /// </summary>
        public int Delta { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MaxActionPointsChangedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public MaxActionPointsChangedEvent(Game.Components.Tactical.TeamId team, Game.Components.Tactical.Identity changeSource, int originalMaxActionPoints, int maxActionPoints, int attemptedValue, int delta)
        {

            Team = team;
            ChangeSource = changeSource;
            OriginalMaxActionPoints = originalMaxActionPoints;
            MaxActionPoints = maxActionPoints;
            AttemptedValue = attemptedValue;
            Delta = delta;
        }

        #endregion


        #region IEquatable<MaxActionPointsChangedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Team == default(Game.Components.Tactical.TeamId) ? 0 : Team.GetHashCode()) + (ChangeSource != null ? ChangeSource.GetHashCode() : 0) + (OriginalMaxActionPoints == default(Int32) ? 0 : OriginalMaxActionPoints.GetHashCode()) + (MaxActionPoints == default(Int32) ? 0 : MaxActionPoints.GetHashCode()) + (AttemptedValue == default(Int32) ? 0 : AttemptedValue.GetHashCode()) + (Delta == default(Int32) ? 0 : Delta.GetHashCode());
        }

        /// <summary>
        /// Checks the other MaxActionPointsChangedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as MaxActionPointsChangedEvent);
        }

        /// <summary>
        /// Checks the other MaxActionPointsChangedEvent is equivalent.
        /// </summary>
        public bool Equals(MaxActionPointsChangedEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Team, other.Team)) &&

                (Object.Equals(this.ChangeSource, other.ChangeSource)) &&

                (Object.Equals(this.OriginalMaxActionPoints, other.OriginalMaxActionPoints)) &&

                (Object.Equals(this.MaxActionPoints, other.MaxActionPoints)) &&

                (Object.Equals(this.AttemptedValue, other.AttemptedValue)) &&

                (Object.Equals(this.Delta, other.Delta));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "MaxActionPointsChangedEvent, Team: "+this.Team+", ChangeSource: "+this.ChangeSource+", OriginalMaxActionPoints: "+this.OriginalMaxActionPoints+", MaxActionPoints: "+this.MaxActionPoints+", AttemptedValue: "+this.AttemptedValue+", Delta: "+this.Delta;
        }

        #endregion
    }
}

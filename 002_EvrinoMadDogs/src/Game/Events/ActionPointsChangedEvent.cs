using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Team's ActionPoints changed event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ActionPointsChangedEvent : IEvent, IEquatable<ActionPointsChangedEvent>
    {
        #region Properties

        /// <summary>
        /// Team's ActionPoints changed.
        /// </summary>
        public Game.Components.Tactical.TeamId Team { get; set; }

        /// <summary>
        /// Who changed team's ActionPoints (ability, status effect or other entity).
        /// </summary>
        public Game.Components.Tactical.Identity ChangeSource { get; set; }

        /// <summary>
        /// Previous ActionPoints value.
        /// </summary>
        public int OriginalActionPoints { get; set; }

        /// <summary>
        /// New ActionPoints value.
        /// </summary>
        public int ActionPoints { get; set; }

        /// <summary>
        /// Attempted ActionPoints value.
        /// </summary>
        public int AttemptedValue { get; set; }

        /// <summary>
        /// Delta value.
        /// </summary>
        public int Delta { get; set; }

        /// <summary>
        /// If changes caused by some ability usage than store used ability template id here.
        /// </summary>
        public string AbilityTemplateId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ActionPointsChangedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public ActionPointsChangedEvent(Game.Components.Tactical.TeamId team, Game.Components.Tactical.Identity changeSource, int originalActionPoints, int actionPoints, int attemptedValue, int delta, string abilityTemplateId)
        {

            Team = team;
            ChangeSource = changeSource;
            OriginalActionPoints = originalActionPoints;
            ActionPoints = actionPoints;
            AttemptedValue = attemptedValue;
            Delta = delta;
            AbilityTemplateId = abilityTemplateId;
        }

        #endregion


        #region IEquatable<ActionPointsChangedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Team == default(Game.Components.Tactical.TeamId) ? 0 : Team.GetHashCode()) + (ChangeSource != null ? ChangeSource.GetHashCode() : 0) + (OriginalActionPoints == default(Int32) ? 0 : OriginalActionPoints.GetHashCode()) + (ActionPoints == default(Int32) ? 0 : ActionPoints.GetHashCode()) + (AttemptedValue == default(Int32) ? 0 : AttemptedValue.GetHashCode()) + (Delta == default(Int32) ? 0 : Delta.GetHashCode()) + (AbilityTemplateId != null ? AbilityTemplateId.GetHashCode() : 0);
        }

        /// <summary>
        /// Checks the other ActionPointsChangedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as ActionPointsChangedEvent);
        }

        /// <summary>
        /// Checks the other ActionPointsChangedEvent is equivalent.
        /// </summary>
        public bool Equals(ActionPointsChangedEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Team, other.Team)) &&

                (Object.Equals(this.ChangeSource, other.ChangeSource)) &&

                (Object.Equals(this.OriginalActionPoints, other.OriginalActionPoints)) &&

                (Object.Equals(this.ActionPoints, other.ActionPoints)) &&

                (Object.Equals(this.AttemptedValue, other.AttemptedValue)) &&

                (Object.Equals(this.Delta, other.Delta)) &&

                (Object.Equals(this.AbilityTemplateId, other.AbilityTemplateId));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "ActionPointsChangedEvent, Team: "+this.Team+", ChangeSource: "+this.ChangeSource+", OriginalActionPoints: "+this.OriginalActionPoints+", ActionPoints: "+this.ActionPoints+", AttemptedValue: "+this.AttemptedValue+", Delta: "+this.Delta+", AbilityTemplateId: "+this.AbilityTemplateId;
        }

        #endregion
    }
}

/*
 * Describes the matchmaker event for a player who left or was dropped from the queue, holding the
 * time and a DropReason. It gives value equality, an additive hash and a text form over both
 * properties.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
    /// <summary>
    /// Matchmaker status server event: player left or dropped from queue
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed partial class MatchmakerDroppedFromQueueEvent : global::System.IEquatable<MatchmakerDroppedFromQueueEvent>, global::Evrino.MadDogs.Game.Events.IEvent
    {

        public global::System.DateTime Time { get; set; }

        /// <summary>
        /// Reason of queue dropping
        /// </summary>
        public global::Evrino.MadDogs.Server.Api.Channels.Matchmaker.DropReason DropReason { get; set; }

        /// <summary>
        /// A DropReason whose numeric value is 0 adds nothing to the sum, and so does a default
        /// Time.
        /// </summary>
        public override int GetHashCode()
        {
            return 
                (Time == default(global::System.DateTime) ? 0 : Time.GetHashCode()) +
                (DropReason == 0 ? 0 : DropReason.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return Equals(value as MatchmakerDroppedFromQueueEvent);
        }

        public bool Equals(MatchmakerDroppedFromQueueEvent other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            // Both values are boxed for object.Equals; enums then compare by their underlying
            // number.
            return
                object.Equals(this.Time, other.Time) &&
                object.Equals(this.DropReason, other.DropReason);
        }

        public override string ToString()
        {
            // DropReason prints its member name, or its number when the value matches no named
            // member.
            return
                "MatchmakerDroppedFromQueueEvent" + ", " +
                "Time: " + Time + ", " +
                "DropReason: " + DropReason;
        }

        public MatchmakerDroppedFromQueueEvent()
        {
        }

        public MatchmakerDroppedFromQueueEvent(global::System.DateTime time, global::Evrino.MadDogs.Server.Api.Channels.Matchmaker.DropReason dropreason)
        {
            this.Time = time;
            this.DropReason = dropreason;
        }
    }

}

#endregion
#pragma warning restore 1591, 0612, 3021

/*
 * Describes the periodic matchmaker status event for a queued player: the time, the match type,
 * the queue status and the queue size. It gives value equality over the four properties, a hash
 * formed by adding their hashes, and a text form that lists them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
    /// <summary>
    /// Matchmaker status server event
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed partial class MatchmakerStatusEvent : global::System.IEquatable<MatchmakerStatusEvent>, global::Evrino.MadDogs.Game.Events.IEvent
    {

        public global::System.DateTime Time { get; set; }

        /// <summary>
        /// Match type the player is queued with
        /// </summary>
        public global::Evrino.MadDogs.Server.Api.Channels.Matchmaker.MatchType MatchType { get; set; }

        /// <summary>
        /// Current queue status for the player
        /// </summary>
        public global::Evrino.MadDogs.Server.Api.Channels.Matchmaker.MatchmakingStatus Status { get; set; }

        /// <summary>
        /// Size of the queue
        /// </summary>
        public int QueueSize { get; set; }

        public override int GetHashCode()
        {
            // Zero-valued enums, a default Time and an empty queue each add 0. An event with
            // QueueSize 7 and everything else at its default hashes to 7, since an int hashes to
            // itself.
            return 
                (Time == default(global::System.DateTime) ? 0 : Time.GetHashCode()) +
                (MatchType == 0 ? 0 : MatchType.GetHashCode()) +
                (Status == 0 ? 0 : Status.GetHashCode()) +
                (QueueSize == 0 ? 0 : QueueSize.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return Equals(value as MatchmakerStatusEvent);
        }

        public bool Equals(MatchmakerStatusEvent other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            // Enums are boxed and compared by their underlying number, and Time by ticks only.
            return
                object.Equals(this.Time, other.Time) &&
                object.Equals(this.MatchType, other.MatchType) &&
                object.Equals(this.Status, other.Status) &&
                object.Equals(this.QueueSize, other.QueueSize);
        }

        public override string ToString()
        {
            // The enums print their member names, and Time uses the current culture.
            return
                "MatchmakerStatusEvent" + ", " +
                "Time: " + Time + ", " +
                "MatchType: " + MatchType + ", " +
                "Status: " + Status + ", " +
                "QueueSize: " + QueueSize;
        }

        public MatchmakerStatusEvent()
        {
        }

        /// <summary>
        /// Stores the values as given, so a negative queuesize is accepted unchanged.
        /// </summary>
        public MatchmakerStatusEvent(global::System.DateTime time, global::Evrino.MadDogs.Server.Api.Channels.Matchmaker.MatchType matchtype, global::Evrino.MadDogs.Server.Api.Channels.Matchmaker.MatchmakingStatus status, int queuesize)
        {
            this.Time = time;
            this.MatchType = matchtype;
            this.Status = status;
            this.QueueSize = queuesize;
        }
    }

}

#endregion
#pragma warning restore 1591, 0612, 3021

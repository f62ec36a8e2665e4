/*
 * Describes the matchmaker event announcing a found match: when it happened, the match id, the
 * mission template to load, and how long remains to accept. It gives value equality over all four
 * properties, a hash that adds their member hashes, and a text form listing them in order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
    /// <summary>
    /// Matchmaker status server event
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed partial class MatchmakerMatchFoundEvent : global::System.IEquatable<MatchmakerMatchFoundEvent>, global::Evrino.MadDogs.Game.Events.IEvent
    {

        public global::System.DateTime Time { get; set; }

        /// <summary>
        /// Match ID
        /// </summary>
        public string MatchId { get; set; }

        /// <summary>
        /// Mission template ID to load and play
        /// </summary>
        public string MissionTemplateId { get; set; }

        /// <summary>
        /// Time left to accept the match
        /// </summary>
        public global::System.TimeSpan TimeToAccept { get; set; }

        /// <summary>
        /// Strings hash by content, so equal ids give equal hashes. Because the parts are summed,
        /// swapping the MatchId and MissionTemplateId values yields the same hash even though the
        /// two events are not equal.
        /// </summary>
        public override int GetHashCode()
        {
            return 
                (Time == default(global::System.DateTime) ? 0 : Time.GetHashCode()) +
                (MatchId == null ? 0 : MatchId.GetHashCode()) +
                (MissionTemplateId == null ? 0 : MissionTemplateId.GetHashCode()) +
                (TimeToAccept == default(global::System.TimeSpan) ? 0 : TimeToAccept.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return Equals(value as MatchmakerMatchFoundEvent);
        }

        public bool Equals(MatchmakerMatchFoundEvent other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            // String ids compare ordinally and case-sensitively, so "A1" and "a1" are different
            // matches here.
            return
                object.Equals(this.Time, other.Time) &&
                object.Equals(this.MatchId, other.MatchId) &&
                object.Equals(this.MissionTemplateId, other.MissionTemplateId) &&
                object.Equals(this.TimeToAccept, other.TimeToAccept);
        }

        public override string ToString()
        {
            return
                "MatchmakerMatchFoundEvent" + ", " +
                "Time: " + Time + ", " +
                "MatchId: " + MatchId + ", " +
                "MissionTemplateId: " + MissionTemplateId + ", " +
                "TimeToAccept: " + TimeToAccept;
        }

        public MatchmakerMatchFoundEvent()
        {
        }

        /// <summary>
        /// Stores the values as given, with no check for null ids or a negative accept time.
        /// </summary>
        public MatchmakerMatchFoundEvent(global::System.DateTime time, string matchid, string missiontemplateid, global::System.TimeSpan timetoaccept)
        {
            this.Time = time;
            this.MatchId = matchid;
            this.MissionTemplateId = missiontemplateid;
            this.TimeToAccept = timetoaccept;
        }
    }

}

#endregion
#pragma warning restore 1591, 0612, 3021

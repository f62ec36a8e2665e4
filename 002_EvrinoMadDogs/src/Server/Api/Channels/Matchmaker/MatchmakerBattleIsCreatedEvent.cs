/*
 * Describes the matchmaker event raised once a mission battle room exists: when it happened, the
 * room id, and how long remains to connect. It carries the game's IEvent interface and gives value
 * equality, a matching additive hash and a readable text form over those three properties.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
    /// <summary>
    /// Matchmaker status server event: mission room is created
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed partial class MatchmakerBattleIsCreatedEvent : global::System.IEquatable<MatchmakerBattleIsCreatedEvent>, global::Evrino.MadDogs.Game.Events.IEvent
    {

        public global::System.DateTime Time { get; set; }

        /// <summary>
        /// New battle room ID of the mission server
        /// </summary>
        public string BattleRoomId { get; set; }

        /// <summary>
        /// Time left to connect to the mission battle room
        /// </summary>
        public global::System.TimeSpan TimeToConnect { get; set; }

        /// <summary>
        /// A default Time, a null room id and a zero TimeToConnect each add 0, so an event built
        /// with the parameterless constructor hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return 
                (Time == default(global::System.DateTime) ? 0 : Time.GetHashCode()) +
                (BattleRoomId == null ? 0 : BattleRoomId.GetHashCode()) +
                (TimeToConnect == default(global::System.TimeSpan) ? 0 : TimeToConnect.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return Equals(value as MatchmakerBattleIsCreatedEvent);
        }

        public bool Equals(MatchmakerBattleIsCreatedEvent other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            // DateTime equality compares ticks only, so two Times with equal ticks but a different
            // Kind still count as equal.
            return
                object.Equals(this.Time, other.Time) &&
                object.Equals(this.BattleRoomId, other.BattleRoomId) &&
                object.Equals(this.TimeToConnect, other.TimeToConnect);
        }

        public override string ToString()
        {
            // Time is formatted with the current culture, so this text can differ between
            // machines.
            return
                "MatchmakerBattleIsCreatedEvent" + ", " +
                "Time: " + Time + ", " +
                "BattleRoomId: " + BattleRoomId + ", " +
                "TimeToConnect: " + TimeToConnect;
        }

        public MatchmakerBattleIsCreatedEvent()
        {
        }

        /// <summary>
        /// Stores the values as given, with no check that the room id is non-null or the connect
        /// time positive.
        /// </summary>
        public MatchmakerBattleIsCreatedEvent(global::System.DateTime time, string battleroomid, global::System.TimeSpan timetoconnect)
        {
            this.Time = time;
            this.BattleRoomId = battleroomid;
            this.TimeToConnect = timetoconnect;
        }
    }

}

#endregion
#pragma warning restore 1591, 0612, 3021

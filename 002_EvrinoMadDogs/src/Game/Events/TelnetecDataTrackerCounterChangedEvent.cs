namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class TelnetecDataTrackerCounterChangedEvent : IEvent, System.IEquatable<TelnetecDataTrackerCounterChangedEvent>
    {
        public string TrackerId { get; set; }

        public string FieldName { get; set; }

        public long Value { get; set; }

        public TelnetecDataTrackerCounterChangedEvent()
        {
        }

        public TelnetecDataTrackerCounterChangedEvent(string trackerId, string fieldName, long value)
        {
            this.TrackerId = trackerId;
            this.FieldName = fieldName;
            this.Value = value;
        }

        public override int GetHashCode()
        {
            return (this.TrackerId == null ? 0 : this.TrackerId.GetHashCode()) + (this.FieldName == null ? 0 : this.FieldName.GetHashCode()) + (this.Value == 0L ? 0 : this.Value.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as TelnetecDataTrackerCounterChangedEvent);
        }

        public bool Equals(TelnetecDataTrackerCounterChangedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.TrackerId, other.TrackerId) && object.Equals(this.FieldName, other.FieldName) && object.Equals(this.Value, other.Value);
        }

        public override string ToString()
        {
            return "TelnetecDataTrackerCounterChangedEvent" + ", TrackerId: " + this.TrackerId + ", FieldName: " + this.FieldName + ", Value: " + this.Value.ToString();
        }
    }
}

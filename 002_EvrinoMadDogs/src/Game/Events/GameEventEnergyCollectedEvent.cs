namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GameEventEnergyCollectedEvent : IEvent, System.IEquatable<GameEventEnergyCollectedEvent>
    {
        public int EnergyCollected { get; set; }

        public long Time { get; set; }

        public GameEventEnergyCollectedEvent()
        {
        }

        public GameEventEnergyCollectedEvent(int energyCollected, long time)
        {
            this.EnergyCollected = energyCollected;
            this.Time = time;
        }

        public override int GetHashCode()
        {
            return (this.EnergyCollected == 0 ? 0 : this.EnergyCollected.GetHashCode()) + (this.Time == 0L ? 0 : this.Time.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as GameEventEnergyCollectedEvent);
        }

        public bool Equals(GameEventEnergyCollectedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.EnergyCollected, other.EnergyCollected) && object.Equals(this.Time, other.Time);
        }

        public override string ToString()
        {
            return "GameEventEnergyCollectedEvent" + ", EnergyCollected: " + this.EnergyCollected.ToString() + ", Time: " + this.Time.ToString();
        }
    }
}

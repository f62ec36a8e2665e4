using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class UtilityItemIsEquipedEvent : IEvent, System.IEquatable<UtilityItemIsEquipedEvent>
    {
        public Identity Item { get; set; }

        public UtilityItemIsEquipedEvent()
        {
        }

        public UtilityItemIsEquipedEvent(Identity item)
        {
            this.Item = item;
        }

        public override int GetHashCode()
        {
            return (this.Item == null ? 0 : this.Item.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as UtilityItemIsEquipedEvent);
        }

        public bool Equals(UtilityItemIsEquipedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.Item, other.Item);
        }

        public override string ToString()
        {
            return "UtilityItemIsEquipedEvent" + ", Item: " + this.Item?.ToString();
        }
    }
}

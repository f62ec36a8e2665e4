using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class CycleRewardCollectedEvent : IEvent, IEquatable<CycleRewardCollectedEvent>, ITrackedEvent
    {
        public string ShopLotId { get; set; }
        public int Count { get;     set; }
        public string ItemId { get; set; }
        public int ItemQuantity { get; set; }

        public CycleRewardCollectedEvent() { }
        public CycleRewardCollectedEvent(string shopLotId, int count, string itemId, int itemQuantity)
        {
            this.ShopLotId = shopLotId;
            this.Count = count;
            this.ItemId = itemId;
            this.ItemQuantity = itemQuantity;
        }

        public override int GetHashCode()
        {
            return (this.ShopLotId == null ? 0 : this.ShopLotId.GetHashCode()) +
                this.Count.GetHashCode() +
                (this.ItemId == null ? 0 : this.ItemId.GetHashCode()) +
                this.ItemQuantity.GetHashCode();
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as CycleRewardCollectedEvent);
        }

        /// <summary>
        /// Check equality with another CycleRewardCollectedEvent
        /// </summary>
        /// <param name="other">A instance of CycleRewardCollectedEvent to compare</param>
        /// <returns>true if all fields of CycleRewardCollectedEvent equals</returns>
        public bool Equals(CycleRewardCollectedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.ShopLotId, other.ShopLotId)) &&
                (Equals(this.Count, other.Count)) &&
                (Equals(this.ItemId, other.ItemId)) &&
                (Equals(this.ItemQuantity, other.ItemQuantity));
        }

        public override string ToString()
        {
            return "CycleRewardCollectedEvent" +
                ", ShopLotId: " + this.ShopLotId +
                ", Count: " + this.Count +
                ", ItemId: " + this.ItemId +
                ", ItemQuantity: " + this.ItemQuantity;
        }
    }
}

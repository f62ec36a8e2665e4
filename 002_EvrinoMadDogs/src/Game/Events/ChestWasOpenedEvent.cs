using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ChestWasOpenedEvent : IEvent, IEquatable<ChestWasOpenedEvent>
    {
        public string ChestTemplateId { get; set; }
        public int OpeningNumber { get;             set; }
        public ItemsWithQuantity Content { get;     set; }

        public ChestWasOpenedEvent() { }
        public ChestWasOpenedEvent(string chestTemplateId, int openingNumber, ItemsWithQuantity content)
        {
            this.ChestTemplateId = chestTemplateId;
            this.OpeningNumber = openingNumber;
            this.Content = content;
        }

        public override int GetHashCode()
        {
            return (this.ChestTemplateId == null ? 0 : this.ChestTemplateId.GetHashCode()) +
                this.OpeningNumber.GetHashCode() +
                (this.Content == null ? 0 : this.Content.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as ChestWasOpenedEvent);
        }

        /// <summary>
        /// Check equality with another ChestWasOpenedEvent
        /// </summary>
        /// <param name="other">A instance of ChestWasOpenedEvent to compare</param>
        /// <returns>true if all fields of ChestWasOpenedEvent equals</returns>
        public bool Equals(ChestWasOpenedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.ChestTemplateId, other.ChestTemplateId)) &&
                (Equals(this.OpeningNumber, other.OpeningNumber)) &&
                (Equals(this.Content, other.Content));
        }

        public override string ToString()
        {
            return "ChestWasOpenedEvent" +
                ", ChestTemplateId: " + this.ChestTemplateId +
                ", OpeningNumber: " + this.OpeningNumber +
                ", Content: " + this.Content;
        }
    }
}

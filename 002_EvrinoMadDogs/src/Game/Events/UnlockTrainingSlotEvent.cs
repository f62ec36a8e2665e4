using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class UnlockTrainingSlotEvent : IEvent, IEquatable<UnlockTrainingSlotEvent>
	{

		#region Properties
		public int OldSlotCount
		{
			get;
			set;
		}
		public int NewSlotCount
		{
			get;
			set;
		}
		public ItemsWithQuantity Cost
		{
			get;
			set;
		}
		#endregion

		#region Ctors
		public UnlockTrainingSlotEvent()
		{
		}

		public UnlockTrainingSlotEvent(int oldSlotCount, int newSlotCount, ItemsWithQuantity cost)
		{
			this.OldSlotCount = oldSlotCount;
			this.NewSlotCount = newSlotCount;
			this.Cost = cost;
		}
		#endregion

		#region Equality methods
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return (OldSlotCount == default(int) ? 0 : OldSlotCount.GetHashCode())
				 + (NewSlotCount == default(int) ? 0 : NewSlotCount.GetHashCode())
				 + (Cost == default(ItemsWithQuantity) ? 0 : Cost.GetHashCode());
		}

		/// <inheritdoc/>
		public override bool Equals(object value)
		{
			return this.Equals(value as UnlockTrainingSlotEvent);
		}

		/// <inheritdoc/>
		public bool Equals(UnlockTrainingSlotEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			return object.Equals(this.OldSlotCount, other.OldSlotCount)
				&& object.Equals(this.NewSlotCount, other.NewSlotCount)
				&& object.Equals(this.Cost, other.Cost);
		}
		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			return "UnlockTrainingSlotEvent, OldSlotCount: " + OldSlotCount.ToString() + ", NewSlotCount: " + NewSlotCount.ToString() + ", Cost: " + Cost?.ToString();
		}
	}
}

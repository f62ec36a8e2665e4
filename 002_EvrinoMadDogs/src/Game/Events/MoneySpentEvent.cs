using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class MoneySpentEvent : IEvent, IEquatable<MoneySpentEvent>, ITrackedEvent
	{

		#region Properties
		public string TemplateId
		{
			get;
			set;
		}
		public int Quantity
		{
			get;
			set;
		}
		#endregion

		#region Ctors
		public MoneySpentEvent()
		{
		}

		public MoneySpentEvent(string templateId, int quantity)
		{
			this.TemplateId = templateId;
			this.Quantity = quantity;
		}
		#endregion

		#region Equality methods
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return (TemplateId == default(string) ? 0 : TemplateId.GetHashCode())
				 + (Quantity == default(int) ? 0 : Quantity.GetHashCode());
		}

		/// <inheritdoc/>
		public override bool Equals(object value)
		{
			return this.Equals(value as MoneySpentEvent);
		}

		/// <inheritdoc/>
		public bool Equals(MoneySpentEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			return object.Equals(this.TemplateId, other.TemplateId)
				&& object.Equals(this.Quantity, other.Quantity);
		}
		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			return "MoneySpentEvent, TemplateId: " + TemplateId + ", Quantity: " + Quantity.ToString();
		}
	}
}

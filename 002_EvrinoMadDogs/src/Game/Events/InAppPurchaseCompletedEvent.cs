using System;
using System.CodeDom.Compiler;
using Evrino.MadDogs.Game.Events;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class InAppPurchaseCompletedEvent : IEvent, IEquatable<InAppPurchaseCompletedEvent>, ITrackedEvent
	{
		public String InAppPurchaseId { get; set; }

		public ItemsWithQuantity Items { get; set; }

		public Int32 NumberOfCurrencySpent { get; set; }

		public Boolean IsTest { get; set; }

		public InAppPurchaseCompletedEvent() {}

		public InAppPurchaseCompletedEvent(
			String inAppPurchaseId,
			ItemsWithQuantity items,
			Int32 numberOfCurrencySpent,
			Boolean isTest
		)
		{
			InAppPurchaseId = inAppPurchaseId;
			Items = items;
			NumberOfCurrencySpent = numberOfCurrencySpent;
			IsTest = isTest;
		}

		public override Int32 GetHashCode()
		{
			return (InAppPurchaseId == null? 0 : InAppPurchaseId.GetHashCode())
				 + (Items == null? 0 : Items.GetHashCode())
				 + (NumberOfCurrencySpent == 0? 0 : NumberOfCurrencySpent.GetHashCode())
				 + (IsTest == false? 0 : IsTest.GetHashCode())
				;
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as InAppPurchaseCompletedEvent);
		}

		public Boolean Equals(InAppPurchaseCompletedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(InAppPurchaseId, other.InAppPurchaseId)
				&& Object.Equals(Items, other.Items)
				&& Object.Equals(NumberOfCurrencySpent, other.NumberOfCurrencySpent)
				&& Object.Equals(IsTest, other.IsTest)
				;
		}
		
		public override String ToString()
		{
			return "InAppPurchaseCompletedEvent, InAppPurchaseId: " + InAppPurchaseId + ", Items: " + Items + ", NumberOfCurrencySpent: " + NumberOfCurrencySpent + ", IsTest: " + IsTest + "";
		}
	}
}

using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlaycardEquippingProcessStartedEvent : IEvent, IEquatable<PlaycardEquippingProcessStartedEvent>
	{

		#region Properties
		public int PlaycardItemId
		{
			get;
			set;
		}
		public string PlaycardTemplateId
		{
			get;
			set;
		}
		public int ProcessId
		{
			get;
			set;
		}
		public long Duration
		{
			get;
			set;
		}
		public string EquipmentTemplateId
		{
			get;
			set;
		}
		public Evrino.MadDogs.GameParameters.PlaycardEquipmentSlot Slot
		{
			get;
			set;
		}
		public Evrino.MadDogs.GameParameters.PlaycardEquipmentRarity Rarity
		{
			get;
			set;
		}
		#endregion

		#region Ctors
		public PlaycardEquippingProcessStartedEvent()
		{
		}

		public PlaycardEquippingProcessStartedEvent(int playcardItemId, string playcardTemplateId, int processId, long duration, string equipmentTemplateId, Evrino.MadDogs.GameParameters.PlaycardEquipmentSlot slot, Evrino.MadDogs.GameParameters.PlaycardEquipmentRarity rarity)
		{
			this.PlaycardItemId = playcardItemId;
			this.PlaycardTemplateId = playcardTemplateId;
			this.ProcessId = processId;
			this.Duration = duration;
			this.EquipmentTemplateId = equipmentTemplateId;
			this.Slot = slot;
			this.Rarity = rarity;
		}
		#endregion

		#region Equality methods
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return (PlaycardItemId == default(int) ? 0 : PlaycardItemId.GetHashCode())
				 + (PlaycardTemplateId == default(string) ? 0 : PlaycardTemplateId.GetHashCode())
				 + (ProcessId == default(int) ? 0 : ProcessId.GetHashCode())
				 + (Duration == default(long) ? 0 : Duration.GetHashCode())
				 + (EquipmentTemplateId == default(string) ? 0 : EquipmentTemplateId.GetHashCode())
				 + (Slot == default(Evrino.MadDogs.GameParameters.PlaycardEquipmentSlot) ? 0 : Slot.GetHashCode())
				 + (Rarity == default(Evrino.MadDogs.GameParameters.PlaycardEquipmentRarity) ? 0 : Rarity.GetHashCode());
		}

		/// <inheritdoc/>
		public override bool Equals(object value)
		{
			return this.Equals(value as PlaycardEquippingProcessStartedEvent);
		}

		/// <inheritdoc/>
		public bool Equals(PlaycardEquippingProcessStartedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			return object.Equals(this.PlaycardItemId, other.PlaycardItemId)
				&& object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId)
				&& object.Equals(this.ProcessId, other.ProcessId)
				&& object.Equals(this.Duration, other.Duration)
				&& object.Equals(this.EquipmentTemplateId, other.EquipmentTemplateId)
				&& object.Equals(this.Slot, other.Slot)
				&& object.Equals(this.Rarity, other.Rarity);
		}
		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			return "PlaycardEquippingProcessStartedEvent, PlaycardItemId: " + PlaycardItemId.ToString() + ", PlaycardTemplateId: " + PlaycardTemplateId + ", ProcessId: " + ProcessId.ToString() + ", Duration: " + Duration.ToString() + ", EquipmentTemplateId: " + EquipmentTemplateId + ", Slot: " + Slot.ToString() + ", Rarity: " + Rarity.ToString();
		}
	}
}

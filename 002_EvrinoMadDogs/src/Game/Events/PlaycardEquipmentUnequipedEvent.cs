using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlaycardEquipmentUnequipedEvent : IEvent, IEquatable<PlaycardEquipmentUnequipedEvent>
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
		public PlaycardEquipmentUnequipedEvent()
		{
		}

		public PlaycardEquipmentUnequipedEvent(int playcardItemId, string playcardTemplateId, string equipmentTemplateId, Evrino.MadDogs.GameParameters.PlaycardEquipmentSlot slot, Evrino.MadDogs.GameParameters.PlaycardEquipmentRarity rarity)
		{
			this.PlaycardItemId = playcardItemId;
			this.PlaycardTemplateId = playcardTemplateId;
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
				 + (EquipmentTemplateId == default(string) ? 0 : EquipmentTemplateId.GetHashCode())
				 + (Slot == default(Evrino.MadDogs.GameParameters.PlaycardEquipmentSlot) ? 0 : Slot.GetHashCode())
				 + (Rarity == default(Evrino.MadDogs.GameParameters.PlaycardEquipmentRarity) ? 0 : Rarity.GetHashCode());
		}

		/// <inheritdoc/>
		public override bool Equals(object value)
		{
			return this.Equals(value as PlaycardEquipmentUnequipedEvent);
		}

		/// <inheritdoc/>
		public bool Equals(PlaycardEquipmentUnequipedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			return object.Equals(this.PlaycardItemId, other.PlaycardItemId)
				&& object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId)
				&& object.Equals(this.EquipmentTemplateId, other.EquipmentTemplateId)
				&& object.Equals(this.Slot, other.Slot)
				&& object.Equals(this.Rarity, other.Rarity);
		}
		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			return "PlaycardEquipmentUnequipedEvent, PlaycardItemId: " + PlaycardItemId.ToString() + ", PlaycardTemplateId: " + PlaycardTemplateId + ", EquipmentTemplateId: " + EquipmentTemplateId + ", Slot: " + Slot.ToString() + ", Rarity: " + Rarity.ToString();
		}
	}
}

/*
 * Describes one equipment item on a playcard by template, slot and rarity, with equality defined
 * by the template id alone.
 */
using System;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class EquippedPlaycardItemInfo : IEquatable<EquippedPlaycardItemInfo>
	{
		public string EquipmentTemplateId { get; set; }
		public PlaycardEquipmentSlot Slot { get; set; }
		public PlaycardEquipmentRarity Rarity { get; set; }

		/// <summary>
		/// Slot and Rarity are ignored, so two items with the same template id compare equal
		/// whatever their slot; the comparison is ordinal.
		/// </summary>
		public bool Equals(EquippedPlaycardItemInfo other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return string.Equals(EquipmentTemplateId, other.EquipmentTemplateId, StringComparison.Ordinal);
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != this.GetType()) return false;
			return Equals((EquippedPlaycardItemInfo)obj);
		}

		public override int GetHashCode()
		{
			// Hashes only the template id, matching Equals; a null id hashes as an empty string.
			return (EquipmentTemplateId ?? string.Empty).GetHashCode();
		}
	}
}

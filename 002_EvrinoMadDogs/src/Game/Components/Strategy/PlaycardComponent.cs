using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	/// <summary>
	/// A playcard item: the unit the player owns, with what it has equipped (item ids, 0 for none)
	/// and its learned talents.
	/// </summary>
	[Serializable]
	public sealed class PlaycardComponent : IComponent, ICloneable
	{
		public int Id { get; set; }
		public string TemplateId { get; set; }
		public int Level { get; set; }
		/// <summary>
		/// Place in the squad; 0 when not in the squad.
		/// </summary>
		public int SquadOrdinalNumber { get; set; }

		public int UtilityItemId { get; set; }
		public int SkinItemId { get; set; }
		public int AmmoItemId { get; set; }
		public int ArmorItemId { get; set; }
		public int MeleeWeaponItemId { get; set; }
		public int RangeWeaponItemId { get; set; }
		/// <summary>
		/// Template ids of the installed equipment.
		/// </summary>
		public HashSet<string> EquippedItems { get; set; }
		public OrderedSet<string> TalentTemplateIds { get; set; }

		public float Evasion { get; set; }
		public float Speed { get; set; }
		public int ActionPoints { get; set; }
		public float MeleeAccuracyBonus { get; set; }
		public float RangedAccuracyBonus { get; set; }
		public float MeleeCriticalStrikeChanceBonus { get; set; }
		public float RangedCriticalStrikeChanceBonus { get; set; }
		public int MeleeDamageBonus { get; set; }

		object ICloneable.Clone()
		{
			var clone = (PlaycardComponent)MemberwiseClone();
			if (EquippedItems != null) clone.EquippedItems = new HashSet<string>(EquippedItems);
			if (TalentTemplateIds != null) clone.TalentTemplateIds = new OrderedSet<string>(TalentTemplateIds);
			return clone;
		}
	}
}

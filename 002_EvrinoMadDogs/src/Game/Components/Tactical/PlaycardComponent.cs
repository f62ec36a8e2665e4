/*
 * Holds playcard data used in tactical play: ids, level, templates for the card, its skin and its
 * items, and sex. ToString builds a one-line summary for display.
 */
using System;
using System.Linq;
using System.Text;
using Evrino.MadDogs.Artemis.Interface;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public sealed class PlaycardComponent : IComponent, ICloneable
	{
		public int Id { get; set; }
		public int ExternalId { get; set; }
		public int Level { get; set; }
		public string TemplateId { get; set; }
		public string SkinTemplateId { get; set; }
		public string UtilityItemTemplateId { get; set; }
		public string ArmorItemTemplateId { get; set; }
		public string AmmoItemTemplateId { get; set; }
		public string[] EquippedItemTemplateIds { get; set; }
		public PlaycardSkinTemplateSex Sex { get; set; }

		/// <summary>
		/// A shallow copy: the clone shares the EquippedItemTemplateIds array with the original.
		/// </summary>
		object ICloneable.Clone() => MemberwiseClone();

		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append($"Id: {Id}, ");
			sb.Append($"TemplateId: {TemplateId}, ");
			sb.Append($"Level: {Level}, ");
			// Null or empty item ids print as "none", so the summary always lists all three item
			// slots.
			sb.Append($"UtilityItem: {(string.IsNullOrEmpty(UtilityItemTemplateId)? "none" : UtilityItemTemplateId)}");
			sb.Append($", AmmoItem: {(string.IsNullOrEmpty(AmmoItemTemplateId) ? "none" : AmmoItemTemplateId)}");
			sb.Append($", ArmorItem: {(string.IsNullOrEmpty(ArmorItemTemplateId) ? "none" : ArmorItemTemplateId)}");
			sb.Append($", SkinTemplate: {SkinTemplateId}");
			// A null or empty equipped list also prints as "none"; otherwise the ids are joined
			// with commas.
			sb.Append($", EquippedItemTemplateIds: {(EquippedItemTemplateIds?.Any() == true ? string.Join(", ", EquippedItemTemplateIds) : "none")}. ");
			return sb.ToString();
		}
	}
}

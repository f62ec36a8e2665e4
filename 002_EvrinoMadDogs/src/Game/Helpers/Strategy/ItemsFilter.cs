/*
 * Answers yes/no questions about item entities by reading OccupationComponent,
 * EquipedItemComponent and ItemComponent, where a missing component counts as not occupied, not
 * stacked and not stackable. Each negated form inverts its positive one, and WithTemplateId builds
 * a predicate for LINQ filters.
 */
using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;
using JetBrains.Annotations;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	/// <summary>
	/// Predicates over item entities, read from the components present on the entity.
	/// </summary>
	public static class ItemsFilter
	{
		public static bool IsOccupied([NotNull] this Entity itemEntity)
		{
			if (itemEntity == null) throw new ArgumentNullException("itemEntity");
			var occupation = itemEntity.GetComponent<OccupationComponent>();
			// An entity without an OccupationComponent counts as free, the same as one whose
			// occupation is None.
			return occupation != null && occupation.Occupation != Occupation.None;
		}

		public static bool IsNotOccupied([NotNull] this Entity itemEntity)
		{
			return !IsOccupied(itemEntity);
		}

		public static bool IsEquiped([NotNull] this Entity itemEntity)
		{
			if (itemEntity == null) throw new ArgumentNullException("itemEntity");
			return itemEntity.HasComponent<EquipedItemComponent>();
		}

		public static bool IsNotEquiped([NotNull] this Entity itemEntity)
		{
			return !IsEquiped(itemEntity);
		}

		/// <summary>
		/// A stack holds more than one unit; a single unit is already its own instance.
		/// </summary>
		public static bool IsStacked([NotNull] this Entity itemEntity)
		{
			if (itemEntity == null) throw new ArgumentNullException("itemEntity");
			var item = itemEntity.GetComponent<ItemComponent>();
			// Without an ItemComponent this gives false; Quantity 2 gives true, while 1 or 0 gives
			// false.
			return item != null && item.Quantity > 1;
		}

		public static bool IsNotStacked([NotNull] this Entity itemEntity)
		{
			return !IsStacked(itemEntity);
		}

		public static bool IsStackable([NotNull] this Entity itemEntity)
		{
			if (itemEntity == null) throw new ArgumentNullException("itemEntity");
			var item = itemEntity.GetComponent<ItemComponent>();
			// Only the NotStackable bit is tested, so other flag bits never change the result.
			return item != null && (item.Flags & ItemFlags.NotStackable) == 0;
		}

		public static Func<Entity, bool> WithTemplateId([NotNull] string itemTemplateId)
		{
			// Checking here makes a null id fail when the predicate is built rather than when a
			// query first runs it.
			if (itemTemplateId == null) throw new ArgumentNullException("itemTemplateId");
			// For an entity without an ItemComponent the null-conditional yields null, which never
			// equals the non-null id, so the predicate returns false.
			return itemEntity => itemEntity.GetComponent<ItemComponent>()?.TemplateId == itemTemplateId;
		}
	}
}

/*
 * Turns item requirements into an ItemsWithQuantity keyed by item id, with each quantity stored as
 * a negative amount.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game;

namespace Evrino.MadDogs.GameParameters
{
#pragma warning disable 1591, 3021, 0612

	public static class ItemWithQuantityExtentions
	{
		public static ItemsWithQuantity ToItems(this GameParameters.ItemWithQuantity requirement)
		{
			if (requirement == null) throw new ArgumentNullException("requirement");
			var result = new ItemsWithQuantity(1)
			{
				{ requirement.Item.Id, Math.Abs(requirement.Quantity) * -1 }
			};
			return result;
		}

		public static ItemsWithQuantity ToItems(this ReadOnlyList<ItemWithQuantity> requirements)
		{
			var result = new ItemsWithQuantity(
				requirements.Count);
			foreach (var item in requirements)
			{
				// Math.Abs then * -1 makes the stored amount negative whatever the source sign: a
				// Quantity of 3 or -3 both become -3.
				result.Add(item.Item.Id, Math.Abs(item.Quantity) * -1);
			}
			return result;
		}
	}
#pragma warning restore 1591
}

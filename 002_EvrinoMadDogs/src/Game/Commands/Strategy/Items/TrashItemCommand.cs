/*
 * Trashes one item instance. The guard requires the item to exist. It must not be of type Case,
 * Special, Playcard or None, and it must be deletable, not equipped and not occupied. Commit then
 * removes the instance through Items.RemoveInstance.
 */
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.Items
{
	public sealed class TrashItemCommand : StrategyCommand
	{
		public int ItemId { get; set; }


		public override RequirementsBlock GetCondition()
		{
			// Only the existence check is marked Stop. All the type and state checks after it are
			// marked Continue.
			return new RequirementsBlock()
			{
				{Check.ItemIsExists, ItemId, OnCheckFailure.Stop },

				{Check.ItemTypeIsNot, ItemId, ItemType.Case, OnCheckFailure.Continue },
				{Check.ItemTypeIsNot, ItemId, ItemType.Special, OnCheckFailure.Continue },
				{Check.ItemTypeIsNot, ItemId, ItemType.Playcard, OnCheckFailure.Continue },
				{Check.ItemTypeIsNot, ItemId, ItemType.None, OnCheckFailure.Continue },
				{Check.ItemIsDeletable, ItemId, OnCheckFailure.Continue },
				{Check.ItemIsNotEquipped, ItemId, OnCheckFailure.Continue },
				{Check.ItemIsNotOccupied, ItemId, OnCheckFailure.Continue },
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			Items.RemoveInstance(ItemId, context);
		}


		public override string ToString()
		{
			// The text includes the item id, for example "TrashItem, Item Id: 42." if
			// RemoveCommandSuffix strips the "Command" suffix.
			return $"{RemoveCommandSuffix(GetType().Name)}, Item Id: {ItemId}.";
		}
	}
}

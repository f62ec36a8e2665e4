/*
 * Clears wounds from a list of playcards through the hit points helper. A null or empty list
 * throws in GetCondition. Each card must exist, be a playcard and pass the full-hit-points check.
 * Commit adds no events of its own.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
	using System;
	using System.Collections.Generic;
	using Game.Events;
	using GameParameters;
	using Helpers.Strategy;

	public class RemoveWoundFromPlaycardsCommand : StrategyCommand
	{
		public List<int> PlaycardItemIds { get; set; }

		public override RequirementsBlock GetCondition()
		{
			if (PlaycardItemIds == null)
				throw new InvalidOperationException("PlaycardItemIds parameter is not set.");
			if (PlaycardItemIds.Count == 0)
				throw new InvalidOperationException("PlaycardItemIds parameter is empty.");

			var block = new RequirementsBlock();

			foreach (var playcardItemId in PlaycardItemIds)
			{
				block.Add(Check.ItemIsExists, playcardItemId, OnCheckFailure.Stop);
				block.Add(Check.ItemTypeIs, playcardItemId, ItemType.Playcard, OnCheckFailure.Stop);
				// Each card contributes three checks, so a list of two cards yields six.
				block.Add(Check.HasFullHpPlaycard, playcardItemId);
			}
			return block;
		}

		protected override void Commit(ExecutionContext context)
		{
			var hitPointsHelper = context.Resolve<PlaycardHitPointsHelper>();
			foreach (var playcardItemId in PlaycardItemIds)
			{
				hitPointsHelper.RemoveWound(playcardItemId);
			}
		}

		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}, Playcard Item Ids: {String.Join(", ", PlaycardItemIds)}.";
		}
	}
}

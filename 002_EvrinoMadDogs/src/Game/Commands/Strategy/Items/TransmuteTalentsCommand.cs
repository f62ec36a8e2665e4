/*
 * Transmutes talents. Commit takes up to the global TalentTransmutationCount units from the listed
 * talent items, in the set's order. It then picks one unlocked talent template at random, skipping
 * every template it consumed, and grants one of it. Finally it adds an event listing the requested
 * ids, the consumed templates and the rewarded template, or null if none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.Items
{
	public class TransmuteTalentsCommand : StrategyCommand
	{
		public OrderedSet<int> TalentItemIds { get; set; }


		public override RequirementsBlock GetCondition()
		{
			// The existence check comes first and is marked Stop. The type, occupancy and quantity
			// checks are marked Continue.
			return new RequirementsBlock()
			{
				{Check.ItemIsExists, TalentItemIds, OnCheckFailure.Stop },
				{Check.ItemTypeIs, TalentItemIds, ItemType.Talent, OnCheckFailure.Continue },
				{Check.ItemIsNotOccupied, TalentItemIds, OnCheckFailure.Continue },
				{Check.TalentsQuantityEnoughToTransmute, TalentItemIds, OnCheckFailure.Continue },
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			var random = context.Random;
			var playerHelper = context.Resolve<PlayerHelper>();
			var itemsHelper = context.Resolve<ItemsHelper>();

			// Example: the count is 3 and the first item has 2 units, so 2 are removed and the
			// count drops to 1. The next item has 5 units, so min(1, 5) = 1 unit is removed, the
			// count drops to -4, and the loop stops.
			int transmuteCount = context.GameData.Global.TalentTransmutationCount;

			var usedTalentTemplatesId = new List<string>(TalentItemIds.Count);

			// Trash
			foreach (int talentItemId in TalentItemIds)
			{
				var talent = itemsHelper.GetItem(talentItemId);

				int itemQuantity = talent.Quantity;

				Items.ModifyInstanceQuantity(talentItemId, -Math.Min(transmuteCount, itemQuantity), context);

				// The whole stack quantity is subtracted, not the amount removed, so the count can
				// go negative and end the loop.
				transmuteCount -= itemQuantity;

				// A template is recorded even if its stack was only partly consumed.
				usedTalentTemplatesId.Add(talent.TemplateId);

				if (transmuteCount <= 0)
					break;
			}

			//create Reward
			var talents = new MagicBag<TalentTemplate>(20, 1.0);
			foreach (TalentTemplate talent in context.GameData.GetTalentTemplates())
			{
				// Each eligible template goes into the bag with equal weight 1.0.
				if (!talent.Item.IsUnloked(playerHelper) || usedTalentTemplatesId.Contains(talent.Item.Id))
					continue;
				talents.Add(talent, 1.0);
			}
			string rewardedTalentTemplateId = null;
			// If no template qualifies, nothing is granted and the rewarded id stays null.
			if (!talents.IsEmpty)
			{
				var talentReward = talents.Choose(random);
				var itemsWithQuantity = new ItemsWithQuantity { { talentReward.Item.Id, 1 } };
				Items.AddReward(itemsWithQuantity, context);
				rewardedTalentTemplateId = talentReward.Item.Id;
			}
				
			// The first array holds every requested id, including ones the loop never reached.
			context.Events.Add(new TalentsTransmutedEvent(TalentItemIds.ToArray(), usedTalentTemplatesId.ToArray(), rewardedTalentTemplateId));
		}


		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}, Talent Item Ids: { String.Join(", ", TalentItemIds.Select(id => id.ToString()).ToArray()) }.";
		}
	}
}

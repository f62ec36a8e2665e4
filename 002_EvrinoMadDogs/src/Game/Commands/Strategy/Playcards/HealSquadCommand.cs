/*
 * Heals several playcards with one squad first aid kit. GetCondition throws on a null or empty id
 * list instead of failing a check. It then adds the kit checks and, for every card, existence and
 * playcard-type checks flagged Stop. Commit heals the cards in list order and adds one heal event
 * per card. Afterwards it takes at most one unit of the kit, so a single kit covers the whole
 * list.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
	using System;
	using System.Collections.Generic;
	using Game.Events;
	using GameParameters;
	using Helpers.Strategy;

	public class HealSquadCommand : StrategyCommand
	{
		public List<int> PlaycardItemIds { get; set; }
		public int FirstAidItemId { get; set; }

		public override RequirementsBlock GetCondition()
		{
			if (PlaycardItemIds == null)
				throw new InvalidOperationException("PlaycardItemIds parameter is not set.");
			if (PlaycardItemIds.Count == 0)
				throw new InvalidOperationException("PlaycardItemIds parameter is empty.");

			var block = new RequirementsBlock
			{
				{Check.ItemIsExists, FirstAidItemId, OnCheckFailure.Stop},
				{Check.ItemTypeIs, FirstAidItemId, ItemType.FirstAidKit},
				{Check.IsForSquadFirstAid, FirstAidItemId}
			};

			foreach (var playcardItemId in PlaycardItemIds)
			{
				block.Add(Check.ItemIsExists, playcardItemId, OnCheckFailure.Stop);
				block.Add(Check.ItemTypeIs, playcardItemId, ItemType.Playcard, OnCheckFailure.Stop);
			}

			return block;
		}

		protected override void Commit(ExecutionContext context)
		{
			var itemsHelper = context.Resolve<ItemsHelper>();
			var hitPointsHelper = context.Resolve<PlaycardHitPointsHelper>();
			// The kit template is read once before the loop, and every event reuses it.
			var firstAidKitTemplateId = itemsHelper.GetItem(FirstAidItemId).TemplateId;
			foreach (var playcardItemId in PlaycardItemIds)
			{
				hitPointsHelper.Heal(playcardItemId, FirstAidItemId);
				context.Events.Add(new PlaycardHealedEvent(playcardItemId, itemsHelper.GetPlaycard(playcardItemId).TemplateId, FirstAidItemId, firstAidKitTemplateId));
			}
			// This sits after the loop so the quantity changes once, not once per card.
			if (!itemsHelper.CanUseThisFirstAidKitForFree(firstAidKitTemplateId))
				Items.ModifyInstanceQuantity(FirstAidItemId, -1, context);
		}

		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}, Playcard Item Ids: [{String.Join(", ", PlaycardItemIds)}], First Aid Item Id: {FirstAidItemId}.";
		}
	}
}

/*
 * Heals one playcard with a first aid kit. The checks require both items to exist with the right
 * types and the card to need healing. Commit hands the healing to the hit points helper, uses up
 * one kit unless that kit template is usable for free, and reports the heal.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
	using Game.Events;
	using GameParameters;
	using Helpers.Strategy;

	public class HealPlaycardCommand : StrategyCommand
	{
		public int PlaycardItemId { get; set; }
		public int FirstAidItemId { get; set; }

		public override RequirementsBlock GetCondition()
		{
			return new RequirementsBlock
			{
				{Check.ItemIsExists, PlaycardItemId, OnCheckFailure.Stop},
				{Check.ItemIsExists, FirstAidItemId, OnCheckFailure.Stop},
				{Check.ItemTypeIs, PlaycardItemId, ItemType.Playcard},
				{Check.ItemTypeIs, FirstAidItemId, ItemType.FirstAidKit},
				{Check.DoPlaycardNeedHeal, PlaycardItemId}
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			var hitPointsHelper = context.Resolve<PlaycardHitPointsHelper>();
			hitPointsHelper.Heal(PlaycardItemId, FirstAidItemId);

			var itemsHelper = context.Resolve<ItemsHelper>();
			var playcardTemplateId = itemsHelper.GetPlaycard(PlaycardItemId).TemplateId;
			var firstAidKitTemplateId = itemsHelper.GetItem(FirstAidItemId).TemplateId;
			// A free kit template keeps its quantity. Otherwise the quantity drops by one, after
			// the heal has already been applied.
			if(!itemsHelper.CanUseThisFirstAidKitForFree(firstAidKitTemplateId))
				Items.ModifyInstanceQuantity(FirstAidItemId, -1, context);
			context.Events.Add(new PlaycardHealedEvent(PlaycardItemId, playcardTemplateId, FirstAidItemId, firstAidKitTemplateId));
		}

		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}, Playcard Item Id: {PlaycardItemId}, First Aid Item Id: {FirstAidItemId}.";
		}
	}
}

/*
 * Removes one talent from a playcard and reports the loss. The checks first confirm that the card
 * exists, is a playcard and has that talent.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
	using Game.Events;
	using GameParameters;
	using Helpers.Strategy;

	public sealed class ForgetTalentCommand : StrategyCommand
	{
		public int PlaycardItemId { get; set; }
		public string TalentTemplateId { get; set; }

		public override RequirementsBlock GetCondition()
		{
			return new RequirementsBlock
			{
				{Check.ItemIsExists, PlaycardItemId, OnCheckFailure.Stop},
				{Check.ItemTypeIs, PlaycardItemId, ItemType.Playcard},
				{Check.PlaycardHasTalent, PlaycardItemId, TalentTemplateId}
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			var itemsHelper = context.Resolve<ItemsHelper>();
			var playcard = itemsHelper.GetPlaycard(PlaycardItemId);

			playcard.TalentTemplateIds.Remove(TalentTemplateId);

			// The count is read after the removal, so a card that had three talents reports 2.
			context.Events.Add(new PlaycardLostTalentEvent(playcard.Id, playcard.TemplateId, TalentTemplateId, playcard.TalentTemplateIds.Count));
		}

		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}, Talent Template Id: {TalentTemplateId}.";
		}
	}
}

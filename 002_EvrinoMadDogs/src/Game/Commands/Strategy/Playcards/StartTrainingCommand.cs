/*
 * Starts a timed training process for a playcard. The card must exist, be a playcard, be idle, be
 * outside the squad and be below maximum experience, and a training slot must be free. How the
 * training is paid for depends on IsAdvertisement. Commit derives the experience, then the
 * duration from that experience, then the cost from that duration. It creates the process entity,
 * marks the card as training, and either charges the player or records the advertisement use
 * before sending the start events.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
	using System;
	using System.Linq;
	using Artemis;
	using Game.Components.Strategy;
	using Game.Events;
	using GameParameters;
	using Helpers.Strategy;

	public class StartTrainingCommand : StrategyCommand
	{
		public int PlaycardItemId { get; set; }
		public bool IsAdvertisement { get; set; }

		public override RequirementsBlock GetCondition()
		{
			var block = new RequirementsBlock
			{
				{Check.ItemIsExists, PlaycardItemId, OnCheckFailure.Stop},
				{Check.ItemTypeIs, PlaycardItemId, ItemType.Playcard, OnCheckFailure.Stop},
				{Check.PlaycardIsNotBusy, PlaycardItemId},
				{Check.PlaycardIsNotInSquad, PlaycardItemId},
				{Check.PlaycardExperienceIsNotMaximum, PlaycardItemId},
				{Check.HasFreeTrainingSlot}
			};

			// Advertisement training requires an available advertisement training instead of the
			// item cost check.
			if (IsAdvertisement)
				block.Add(Check.HasAdvertisementTrainings);
			else
				block.Add(Check.HaveEnoughItemsForStartTraining, PlaycardItemId);

			return block;
		}

		protected override void Commit(ExecutionContext context)
		{
			var trainingHelper = context.Resolve<PlaycardTrainingHelper>();
			var experienceAmount = trainingHelper.GetExperienceFromTraining(PlaycardItemId, IsAdvertisement);
			// The duration depends on the experience amount, and the cost below depends on the
			// duration, so this order must hold.
			var trainingDuration = trainingHelper.GetTrainingDuration(experienceAmount);
			var startTime = context.Time.Ticks;
			var endTime = startTime + trainingDuration.Ticks;

			var processesHelper = context.Resolve<ProcessesHelper>();
			var frameComponentId = processesHelper.GetNextProcessId();
			var trainingProcessEntity = EntityWorldUtils.CreateTrainingProcess(
				context.GameWorld.World,
				frameComponentId,
				PlaycardItemId,
				experienceAmount,
				startTime,
				endTime);
			var trainingProcessComponent = processesHelper.GetProcess(trainingProcessEntity);

			// The Training occupation stays on the card until CompleteTrainingCommand sets it back
			// to None.
			Items.ChangeInstanceOccupation(PlaycardItemId, Occupation.Training, context);

			//Вычитаем предметы
			if (IsAdvertisement)
			{
				// No items are charged on this path; only the last advertisement training time is
				// updated.
				trainingHelper.UpdateLastAdvertisementTrainingTime();
			}
			else
			{
				var requiredItems = trainingHelper.GetTrainingCost(trainingDuration);
				Items.SubtractCost(requiredItems, context);
			}

			//Отправляем событие начала процесса
			context.Events.Add(new ProcessStartedEvent(
				trainingProcessComponent.Id,
				trainingProcessComponent.Type,
				trainingProcessComponent.StartTime,
				trainingProcessComponent.EndTime,
				trainingProcessComponent.InvolvedItemIds.ToArray()));
			var playcard = context.Resolve<ItemsHelper>().GetPlaycard(PlaycardItemId);
			context.Events.Add(new StartTrainingEvent(
				PlaycardItemId,
				playcard.TemplateId,
				IsAdvertisement,
				experienceAmount,
				trainingProcessComponent.Id,
				trainingProcessComponent.StartTime,
				trainingProcessComponent.EndTime,
				endTime-startTime ));
		}

		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}, Playcard Id: {PlaycardItemId}, Is Advertisement: {IsAdvertisement}.";
		}
	}
}

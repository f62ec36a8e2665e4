/*
 * Completes a playcard training process whose time is up. The checks require the id to name an
 * existing, finished training process. Commit deletes the process, sets the card's occupation back
 * to None, grants the experience stored with the process, and sends a generic process-finished
 * event followed by a training-specific one. It pairs with StartTrainingCommand, which set the
 * Training occupation and passed the experience amount into the process.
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
	using Utils;

	public class CompleteTrainingCommand : StrategyCommand
	{
		public int TrainingProcessId { get; set; }

		public override RequirementsBlock GetCondition()
		{
			return new RequirementsBlock
			{
				{Check.ProcessIsExists, TrainingProcessId, OnCheckFailure.Stop},
				{Check.ProcessTypeIs, TrainingProcessId, ProcessType.PlaycardTraining},
				{Check.ProcessIsFinished, TrainingProcessId}
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			var itemsHelper = context.Resolve<ItemsHelper>();
			var processesHelper = context.Resolve<ProcessesHelper>();
			// Every process value is read here, before the delete below; the later events use
			// these captured values.
			var frameComponent = processesHelper.Get(TrainingProcessId);
			var processComponent = processesHelper.GetProcess(frameComponent);
			// Single throws unless the process involves exactly one item, so a training process
			// must hold only the trained card.
			var trainedItemId = processComponent.InvolvedItemIds.Single();
			var trainedItem = itemsHelper.GetPlaycard(trainedItemId);
			// The experience comes from the stored process parameters rather than being recomputed
			// now, with 0 passed as the default.
			var experienceAmount = processComponent.Parameters.GetAndCastValueOrDefault<string, object, int>("TrainingExperience", 0);

			//Удаляем процесс тренировки
			frameComponent.Delete();

			//Снимаем «Тренируется» с карточки
			Items.ChangeInstanceOccupation(trainedItemId, Occupation.None, context);

			//Начисляем ей опыта (с бонусами, если есть)
			Items.AddItem(
				trainedItem.TemplateId,
				experienceAmount,
				context,
				null,
				false,
				true
			);

			//Добавляем событие завершения процесса тренировки
			context.Events.Add(new ProcessFinishedEvent(
				processComponent.Id,
				processComponent.Type,
				processComponent.StartTime,
				processComponent.EndTime,
				context.Time.Ticks,
				processComponent.InvolvedItemIds.ToArray()));

			//Добавляем событие завершения тренировки
			context.Events.Add(new CompleteTrainingEvent(
				processComponent.Id,
				trainedItemId,
				trainedItem.TemplateId,
				experienceAmount));
		}

		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}, Training Process Id: {TrainingProcessId}.";
		}
	}
}

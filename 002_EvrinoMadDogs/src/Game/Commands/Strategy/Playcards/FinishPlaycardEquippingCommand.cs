/*
 * Completes a playcard equipping process whose time has run out. The process id must name an
 * existing, finished process of the equipping type. Commit deletes the process, attaches the
 * equipment template named in the process parameters to the card, recalculates the player's squad
 * power and emits three events. Every value the events need is read before the process is deleted.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
	using System;
	using System.Linq;
	using Artemis;
	using Components.Strategy;
	using Events;
	using Game.Helpers.Strategy;
	using GameParameters;

	public class FinishPlaycardEquippingCommand : StrategyCommand
	{
		public int PlaycardEquippingProcessId { get; set; }

		public override RequirementsBlock GetCondition()
		{
			return new RequirementsBlock
			{
				{Check.ProcessIsExists, PlaycardEquippingProcessId, OnCheckFailure.Stop},
				{Check.ProcessTypeIs, PlaycardEquippingProcessId, ProcessType.PlaycardEquipping},
				{Check.ProcessIsFinished, PlaycardEquippingProcessId}
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			var processesHelper = context.Resolve<ProcessesHelper>();
			var frameComponent = processesHelper.Get(PlaycardEquippingProcessId);
			var processComponent = processesHelper.GetProcess(frameComponent);
			var playcardItemId = processComponent.InvolvedItemIds.Single();
			var itemsHelper = context.Resolve<ItemsHelper>();
			var playcard = itemsHelper.GetPlaycard(playcardItemId);
			// The parameter is stored as an object and cast here; it holds a template id, which is
			// looked up in game data below.
			var equipmentTemplateId = (String) processComponent.Parameters["EquipmentTemplateId"];

			//Удаляем процесс экипировки
			frameComponent.Delete();

			//Добавляем экипировку в список
			var equipment = context.GameData.GetPlaycardEquipment(equipmentTemplateId);
			// EquippedItems holds equipment template ids, not item instance ids.
			playcard.EquippedItems.Add(equipment.Id);

			//Пересчитываем СОС
			var playerComponent = context.Resolve<PlayerHelper>().GetPlayer();
			// Squad power is recomputed after the list changes, so the new equipment counts toward
			// it.
			playerComponent.SquadPower = itemsHelper.GetSquadPower();

			//Отправляем событие завершения экипировки
			context.Events.Add(new ProcessFinishedEvent(
				processComponent.Id,
				processComponent.Type,
				processComponent.StartTime,
				processComponent.EndTime,
				context.Time.Ticks,
				processComponent.InvolvedItemIds.ToArray()));

			// The reported duration is end minus start, so 1,000 and 1,600 ticks give 600.
			context.Events.Add(new PlaycardEquippingProcessFinishedEvent(
				playcard.Id,
				playcard.TemplateId,
				processComponent.Id,
				processComponent.EndTime-processComponent.StartTime,
				processComponent.IsBoosted,
				equipmentTemplateId,
				equipment.Slot,
				equipment.Rarity));

			context.Events.Add(new PlaycardEquipmentEquipedEvent(
				playcard.Id,
				playcard.TemplateId,
				equipment.Id,
				equipment.Slot,
				equipment.Rarity)); 
		}

		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}, Playcard Equipping Process Id: {PlaycardEquippingProcessId}.";
		}
	}
}

/*
 * Starts putting a piece of equipment on a playcard. After the checks pass, any equipment already
 * in the same slot is taken off. The settings for the new equipment's rarity decide the cost, and
 * the equipment item is used up. When IsPaid is set the card is equipped at once. Otherwise a
 * timed equipping process is created, which FinishPlaycardEquippingCommand later completes by
 * adding the template to the card.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
	using System.Linq;
	using Artemis;
	using Components.Strategy;
	using Events;
	using Game.Helpers.Strategy;
	using GameParameters;

	public class StartPlaycardEquippingCommand : StrategyCommand
	{
		public int PlaycardItemId { get; set; }
		public int EquipmentItemId { get; set; }
		/// <summary>
		/// Chooses the instant path and its CostOfInstantEquip over the timed path and its
		/// CostOfEquip. It is also passed to the item-count check.
		/// </summary>
		public bool IsPaid { get; set; }

		public override RequirementsBlock GetCondition()
		{
			return new RequirementsBlock
			{
				{Check.ItemIsExists, PlaycardItemId, OnCheckFailure.Stop},
				{Check.ItemIsExists, EquipmentItemId, OnCheckFailure.Stop},
				{Check.ItemTypeIs, PlaycardItemId, ItemType.Playcard},
				{Check.ItemTypeIs, EquipmentItemId, ItemType.PlaycardEquipment},
				{Check.NotHasOtherEquipmentProcess, PlaycardItemId},
				{Check.IsEquipForThisPlaycard, PlaycardItemId, EquipmentItemId},
				{Check.EnoughItemsForStartEquippingPlaycardItem, EquipmentItemId, IsPaid}
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			var itemsHelper = context.Resolve<ItemsHelper>();
			var gameData = context.GameData;
			var playcard = itemsHelper.GetPlaycard(PlaycardItemId);
			var equipmentItem = itemsHelper.GetItem(EquipmentItemId);
			var equipmentItemTemplate = gameData.GetPlaycardEquipment(equipmentItem.TemplateId);
			// Holds the equipped template that shares the new equipment's slot, or null when that
			// slot is empty. The list stores template ids, so each one is mapped through game
			// data.
			var equipedItemId = playcard.EquippedItems.Select(gameData.GetPlaycardEquipment).FirstOrDefault(item => item.Slot == equipmentItemTemplate.Slot);

			if (equipedItemId != null)
			{
				playcard.EquippedItems.Remove(equipedItemId.Id);
				context.Events.Add(new PlaycardEquipmentUnequipedEvent(
					PlaycardItemId,
					playcard.TemplateId,
					equipedItemId.Id,
					equipedItemId.Slot,
					equipedItemId.Rarity));
			}

			var settings = gameData.FindPlaycardEquipmentSettings(equipmentItemTemplate.Rarity);
			if (settings == null)
				return;

			//Вычитаем стоимость
			ItemWithQuantity cost = IsPaid ? settings.CostOfInstantEquip : settings.CostOfEquip;
			// The cost is charged before the equipment item is consumed, and both happen on either
			// path.
			Items.SubtractCost(cost.ToItems(), context);

			//Удаляем экипировку
			Items.ModifyInstanceQuantity(EquipmentItemId, -1, context);
			
			if (IsPaid)
			{
				//Если платно - одеваем карточку
				playcard.EquippedItems.Add(equipmentItemTemplate.Id);
				context.Events.Add(new PlaycardEquipmentEquipedEvent(
					PlaycardItemId,
					playcard.TemplateId,
					equipmentItemTemplate.Id,
					equipmentItemTemplate.Slot,
					equipmentItemTemplate.Rarity));
			}
			else
			{
				//Иначе ставим в очередь

				var processesHelper = context.Resolve<ProcessesHelper>();
				var frameComponentId = processesHelper.GetNextProcessId();
				var startTime = context.Time.Ticks;
				// TimeToEquip is added in ticks, so a start of 5,000 plus 3,000 gives an end of
				// 8,000 and an event duration of 3,000.
				var endTime = startTime + settings.TimeToEquip.Ticks;
				var equippingProcessEntity = EntityWorldUtils.CreatePlaycardEquippingProcess(
					context.GameWorld.World,
					frameComponentId,
					PlaycardItemId,
					equipmentItemTemplate.Id,
					startTime,
					endTime);
				var equippingProcessComponent = processesHelper.GetProcess(equippingProcessEntity);

				//Отправляем событие начала процесса
				context.Events.Add(new ProcessStartedEvent(
					equippingProcessComponent.Id,
					equippingProcessComponent.Type,
					equippingProcessComponent.StartTime,
					equippingProcessComponent.EndTime,
					equippingProcessComponent.InvolvedItemIds.ToArray()));

				context.Events.Add(new PlaycardEquippingProcessStartedEvent(
					PlaycardItemId,
					playcard.TemplateId,
					equippingProcessComponent.Id,
					endTime - startTime,
					equipmentItemTemplate.Id,
					equipmentItemTemplate.Slot,
					equipmentItemTemplate.Rarity));
			}
		}

		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}, Playcard Item Id: {PlaycardItemId}, Equipment Item Id: {EquipmentItemId}.";
		}
	}
}

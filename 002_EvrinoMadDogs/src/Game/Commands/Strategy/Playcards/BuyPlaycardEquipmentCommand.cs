/*
 * Buys a piece of equipment of a given slot and rarity for one playcard item, and either fits it
 * at once or starts a timed equipping process. GetCondition lists the checks on the playcard, the
 * equipment and the player's items. Commit then frees the slot, looks up the rarity settings and
 * the template entry, and either applies the equipment or creates the process. It emits events and
 * finally subtracts the cost. The settings for the rarity set both the price and, on the timed
 * path, the equipping duration.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using JetBrains.Annotations;

namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
    public class BuyPlaycardEquipmentCommand : StrategyCommand
    {
        [UsedImplicitly]
        public Int32 PlaycardItemId { get; set; }
        [UsedImplicitly]
        public PlaycardEquipmentSlot Slot { get; set; }
        [UsedImplicitly]
        public PlaycardEquipmentRarity Rarity { get; set; }
        [UsedImplicitly]
        public Boolean IsInstantEquip { get; set; }

        public override RequirementsBlock GetCondition()
        {
            // ReSharper disable ArgumentsStyleOther
            var requirements = new RequirementsBlock();
            // Only this existence check is marked OnCheckFailure.Stop; the checks after it, except
            // the cost check, all take PlaycardItemId and inspect that item.
            requirements.Add(Check.ItemIsExists, PlaycardItemId, OnCheckFailure.Stop);
            requirements.Add(Check.ItemTypeIs, PlaycardItemId, ItemType.Playcard, OnCheckFailure.Continue);
            requirements.Add(Check.NotHasOtherEquipmentProcess, PlaycardItemId, OnCheckFailure.Continue);
            requirements.Add(Check.PlaycardHaveAppropriateEquipment, PlaycardItemId, Slot, Rarity, OnCheckFailure.Continue);
            // The cost check gets IsInstantEquip because the instant and timed paths charge
            // different amounts from the same settings.
            requirements.Add(Check.EnoughItemsForBuyPlaycardEquipment, Rarity, IsInstantEquip, OnCheckFailure.Continue);
            // ReSharper restore ArgumentsStyleOther

            return requirements;
        }

        protected override void Commit(ExecutionContext context)
        {
            // Find a playcard.
            var items = context.Resolve<ItemsHelper>();
            var gameData = context.GameData;

            var playcard = items.GetPlaycard(PlaycardItemId);
            var playcardTemplate = gameData.GetPlaycardTemplate(playcard.TemplateId);


            // Remove equipped item if that slot is not empty. 
            var playcardEquipment = playcard.EquippedItems.Select(gameData.GetPlaycardEquipment).FirstOrDefault(item => item.Slot == Slot);
            // Each equipped id is mapped to its equipment data, and the first one in the requested
            // Slot is taken; it is removed before either path runs, so a timed purchase also takes
            // that item off the playcard here.
            if (playcardEquipment != null)
            {
                playcard.EquippedItems.Remove(playcardEquipment.Id);

                context.Events.Add(new PlaycardEquipmentUnequipedEvent(PlaycardItemId, playcard.TemplateId, playcardEquipment.Id, playcardEquipment.Slot, playcardEquipment.Rarity));
            }


            // Get the equipment to buy and equip.
            var settings = gameData.FindPlaycardEquipmentSettings(Rarity);
            // Without settings for this Rarity the command returns after the unequip step, with
            // nothing bought or charged.
            if (settings == null) return;

            // The bought item is the first template entry matching both Slot and Rarity; First
            // throws if the template has none.
            var playcardEquipmentToBuy = playcardTemplate.Items.First(item => item.Slot == Slot && item.Rarity == Rarity);
            var cost = IsInstantEquip ? settings.CostOfItemAndInstantEquip : settings.CostOfItemAndEquip;


            // Instant equip adds the id to EquippedItems right away; the timed path only passes
            // the id to a new process entity and leaves EquippedItems alone.
            if (IsInstantEquip)
            {
                playcard.EquippedItems.Add(playcardEquipmentToBuy.Id);
                context.Events.Add(new PlaycardEquipmentEquipedEvent(PlaycardItemId, playcard.TemplateId, playcardEquipmentToBuy.Id, playcardEquipmentToBuy.Slot, playcardEquipmentToBuy.Rarity));
            }
            else
            {
                var processHelper = context.Resolve<ProcessesHelper>();
                var processId = processHelper.GetNextProcessId();

                var currentTicks = context.Time.Ticks;
                // Example: with a TimeToEquip of 10 minutes (6,000,000,000 ticks) the process ends
                // 6,000,000,000 ticks after context.Time, and that difference is the duration sent
                // in the started event.
                var finishTicks = currentTicks + settings.TimeToEquip.Ticks;

                var entity = EntityWorldUtils.CreatePlaycardEquippingProcess(context.GameWorld.World, processId, PlaycardItemId, playcardEquipmentToBuy.Id, currentTicks, finishTicks);
                var processComponent = processHelper.GetProcess(entity);

                context.Events.Add(new ProcessStartedEvent(processComponent.Id, processComponent.Type, processComponent.StartTime, processComponent.EndTime, processComponent.InvolvedItemIds.ToArray()));
                context.Events.Add(new PlaycardEquippingProcessStartedEvent(PlaycardItemId, playcard.TemplateId, processComponent.Id, finishTicks - currentTicks, playcardEquipmentToBuy.Id, playcardEquipmentToBuy.Slot, playcardEquipmentToBuy.Rarity));
            }


            // Charged once at the end on both paths, at the price chosen earlier from
            // IsInstantEquip.
            Items.SubtractCost(cost.ToItems(), context);
        }

        public override String ToString()
        {
            return $"{RemoveCommandSuffix(GetType().Name)}, Playcard Item Id: {PlaycardItemId}, Slot: {Slot}, Rarity: {Rarity}, IsInstantEquip: {IsInstantEquip}.";
        }
    }
}

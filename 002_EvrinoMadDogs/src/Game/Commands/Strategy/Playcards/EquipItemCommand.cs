using System;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
    /// <summary>
    /// Equips an item into a playcard slot, replacing whatever the slot held and splitting the item
    /// off a stack when needed.
    /// </summary>
    [Serializable]
    public class EquipItemCommand : StrategyCommand
    {
        /// <summary>
        /// The id of item which will be equipped.
        /// </summary>
        public int ItemId { get; set; }

        /// <summary>
        /// The slot of playcard where item has to be put.
        /// </summary>
        public ItemSlot Slot { get; set; }

        /// <summary>
        /// The id of the playcard item.
        /// </summary>
        public int PlaycardItemId { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            var p = new RequirementsBlock();
            p.Add(Check.ItemIsExists, PlaycardItemId, OnCheckFailure.Stop);
            p.Add(Check.ItemTypeIs, PlaycardItemId, ItemType.Playcard, OnCheckFailure.Stop);
            p.Add(Check.PlaycardIsNotBusy, PlaycardItemId, OnCheckFailure.Continue);
            p.Add(Check.PlaycardCanEquipItem, PlaycardItemId, ItemId, OnCheckFailure.Continue);

            // Existence of the item stops evaluation, so the fit, equip and occupied checks never
            // see an unknown item id.
            p.Add(Check.ItemIsExists, ItemId, OnCheckFailure.Stop);
            p.Add(Check.ItemFitsInSlot, ItemId, Slot, OnCheckFailure.Continue);
            p.Add(Check.ItemIsNotEquipped, ItemId, OnCheckFailure.Continue);
            p.Add(Check.ItemIsNotOccupied, ItemId, OnCheckFailure.Continue);
            return p;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            // unequip item currently occupying the slot
            Playcards.UnequipItemInSlot(PlaycardItemId, Slot, context);

            // first divide item instance if it is stacked into another
            var realItemId = ItemId;
            // A stacked item is split into its own instance, and that new id, not ItemId, is what
            // gets equipped.
            if (Check.ItemIsNotStacked(context, ItemId) == false)
                realItemId = Items.UnstackInstance(ItemId, context);

            Playcards.EquipItemInSlot(PlaycardItemId, realItemId, context);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return string.Format("{0}, Item Id: {1}, Slot: {2}, Playcard Id: {3}.", RemoveCommandSuffix(GetType().Name), ItemId, Slot, PlaycardItemId);
        }
    }
}

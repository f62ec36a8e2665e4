/*
 * Takes off whatever item a playcard has in a given slot. GetCondition requires the playcard to
 * exist, to be a playcard, not to be busy and to have an item in that slot. Commit delegates to
 * Playcards.UnequipItemInSlot, the same call EquipItemCommand uses to clear a slot before
 * equipping.
 */
using System;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
    [Serializable]
    public class UnequipItemCommand : StrategyCommand
    {
        /// <summary>
        /// The slot where item has to be unequipped.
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
            // This check makes sure there is something to remove, so the commit is never reached
            // for an empty slot.
            p.Add(Check.PlaycardHasItemInSlot, PlaycardItemId, Slot, OnCheckFailure.Continue);
            return p;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            Playcards.UnequipItemInSlot(PlaycardItemId, Slot, context);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return string.Format("{0}, Slot: {1}, Playcard Id: {2}.", RemoveCommandSuffix(GetType().Name), Slot, PlaycardItemId);
        }
    }
}

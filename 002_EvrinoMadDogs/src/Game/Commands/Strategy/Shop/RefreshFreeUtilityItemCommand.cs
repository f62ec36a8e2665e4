/*
 * Rotates the shop's free utility item. A new item is picked at random from the utility items on
 * sale. Idle free-given instances of the previous item are removed, and the previous item's free
 * allowance is replaced by a full allowance for the new one. The update time is then stamped at
 * the start of the current refresh period. An event reports the previous id, a quantity derived
 * from its remaining allowance, and the new id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.Shop
{
    /// <summary>
    /// Refreshes free utility item.
    /// </summary>
    public class RefreshFreeUtilityItemCommand : StrategyCommand
    {
        public RefreshFreeUtilityItemCommand() : base() { }

        public override RequirementsBlock GetCondition()
        {
            return new RequirementsBlock()
                .Add(Check.ShopCouldRefreshFreeUtilityItem, OnCheckFailure.Continue);
        }

        protected override void Commit(ExecutionContext context)
        {
            GameRandom random   = context.Random;
            GameData   gameData = context.GameData;

            ShopHelper    shopHelper    = context.Resolve<ShopHelper>();
            ShopComponent shopComponent = shopHelper.GetShop();
            ItemsHelper   itemsHelper = context.Resolve<ItemsHelper>();

            String previousUtilityItemId = shopComponent.LastFreeUtilityItemId;
            Int32 previousQuantity = 0;

            // DefaultIfEmpty means that when no utility item is on sale, the only choice is the
            // previous id, which may be null or empty.
            String updatedUtilityItemId = random.Choose(shopHelper.GetItemsOnSale()
                .Where(shopLot => shopLot.Item.Type == ItemType.UtilityItem)
                .Select(shopLot => shopLot.Item.Id)
                .DefaultIfEmpty(previousUtilityItemId)
                .ToList());

            if (!String.IsNullOrEmpty(previousUtilityItemId))
            {
                foreach (Artemis.Entity instanceEntity in itemsHelper.List(previousUtilityItemId))
                {
                    ItemComponent item = itemsHelper.GetItem(instanceEntity);

                    EquipedItemComponent equipedItem = itemsHelper.GetEquipedItem(instanceEntity);

                    // Equipped instances are kept.
                    if (equipedItem != null) continue;

                    OccupationComponent occupation = itemsHelper.GetOccupation(instanceEntity);

                    // Occupied instances are kept as well. Only idle instances carrying the
                    // FreeGiven flag are removed.
                    if ((occupation?.Occupation ?? Occupation.None) != Occupation.None) continue;

                    if ((item.Flags & ItemFlags.FreeGiven) != 0) Items.RemoveInstance(item.Id, context);
                }

                // The setting quantity minus the stored allowance, clamped at 0. For example, with
                // a quantity of 3 and 1 stored the result is 2, and with no stored entry it is 3.
                previousQuantity = Math.Max(0, gameData.ShopSettings.FreeUtilityItemQuantity - shopComponent.FreeItems.GetValueOrDefault(previousUtilityItemId, 0));
                // Removed before the increment, so if the same item is chosen again its allowance
                // resets to the full quantity instead of adding to the old value.
                shopComponent.FreeItems.Remove(previousUtilityItemId);
            }

            if (!String.IsNullOrEmpty(updatedUtilityItemId))
                shopComponent.FreeItems.Increment(updatedUtilityItemId, gameData.ShopSettings.FreeUtilityItemQuantity);

            // Rounds now down to the start of its period; for example, a period of 100 at tick
            // 1234 gives 1200. Math.Max keeps the stored time at least 1 when now falls inside the
            // first period.
            shopComponent.LastFreeUtilityItemUpdateTime = Math.Max(1, context.Time.Ticks - (context.Time.Ticks % gameData.ShopSettings.FreeUtilityItemUpdatePeriod.Ticks));
            shopComponent.LastFreeUtilityItemId         = updatedUtilityItemId;

            context.Events.Add(new FreeUtilityItemUpdatedEvent(previousUtilityItemId, previousQuantity, updatedUtilityItemId));
        }
    }
}

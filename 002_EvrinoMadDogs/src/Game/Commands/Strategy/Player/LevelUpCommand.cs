/*
 * Raises the player's level by one, paying the experience the current level requires. Commit reads
 * the level template before incrementing and subtracts the experience. It then resets the shop's
 * level-scaled item count, increments the level, and reports newly unlocked items and the level
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using JetBrains.Annotations;
// ReSharper disable ArgumentsStyleAnonymousFunction
// ReSharper disable ArgumentsStyleLiteral
// ReSharper disable ArgumentsStyleNamedExpression
// ReSharper disable ArgumentsStyleOther
// ReSharper disable ArgumentsStyleStringLiteral

namespace Evrino.MadDogs.Game.Commands.Strategy.Player {

    /// <summary>
    /// Command to increase player level by one step.
    /// </summary>
    public sealed class LevelUpCommand : StrategyCommand {

        public override RequirementsBlock GetCondition() {
            // ReSharper disable ArgumentsStyleOther
            var requirements = new RequirementsBlock();
            requirements.Add(Check.HasEnoughExperienceToLevelUp, OnCheckFailure.Continue);
            // ReSharper restore ArgumentsStyleOther
            return requirements;
        }

        protected override void Commit(ExecutionContext context) {
            var player = context.Resolve<PlayerHelper>();
            var playerComponent = player.GetPlayer();
            var shop = context.Resolve<ShopHelper>();
            var shopComponent = shop.GetShop();
            var items = context.Resolve<ItemsHelper>();

            // The template is read for the level before the increment, so its
            // ExperienceForNextLevel is the price of leaving that level.
            var template = context.GameData.GetLevelTemplate(playerComponent.Level);

            // NOTE: -> Item in Level template have negative sign 
            var exp = Math.Abs(template.ExperienceForNextLevel);

            var experience = new ItemsWithQuantity { { "Experience", exp } };

            Items.SubtractCost(experience, context);

            // Reset to 1 on every level up.
            shopComponent.LevelScaledItemsInShop = 1;

            playerComponent.Level += 1; // Level Up

            // Runs after the increment; it compares each template's UnlockLevel with the helper's
            // Level.
            AddUnlockedItemsEvent(player, context);

            // Level - 1 recovers the previous level; for example, going from 4 to 5 reports 4, 5
            // and the experience paid.
            context.Events.Add(new PlayerLeveledUpEvent(playerComponent.Level - 1, playerComponent.Level, exp));
        }

        public override String ToString() {
            return $"{RemoveCommandSuffix(GetType().Name)}.";
        }

        /// <summary>
        /// Collects the ids of item templates whose UnlockLevel equals the player's level exactly
        /// and whose IsUnloked check passes, skipping the Undefined, Special, Goods and Case types.
        /// The event is added only when at least one id is found.
        /// </summary>
        private static void AddUnlockedItemsEvent(PlayerHelper player, ExecutionContext context) {
            var items = new List<String>();
            foreach (var t in context.GameData.GetItemTemplates()) {
                if (t.Type == ItemType.Undefined || t.Type == ItemType.Special || t.Type == ItemType.Goods || t.Type == ItemType.Case) continue;
                if (t.UnlockLevel != player.Level || !t.IsUnloked(player)) continue;
                items.Add(t.Id);
            }

            if (items.Any()) {
                context.Events.Add(new ItemsUnlockedEvent(items.ToArray()));
            }
        }
    }
}

/*
 * Checks how deep Clone goes for several components. Effects and abilities are copied item by
 * item, so one Effect held in two lists becomes two separate copies. Domination summons and battle
 * id lists become new lists that hold the same items, and a null list stays null.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Components.Tactical;
using Xunit;

namespace Evrino.MadDogs.Tests.World
{
    public class ComponentCloneTests
    {
        /// <summary>
        /// Casts the object returned by Clone back to the component's own type.
        /// </summary>
        private static T Clone<T>(T component) where T : ICloneable { return (T)component.Clone(); }

        [Fact]
        public void EffectsAndAbilitiesAreCopiedOneByOne()
        {
            var effect = new Effect { Duration = 2 };
            var effects = new EffectsComponent { Active = new List<Effect> { effect }, Applied = new List<Effect> { effect } };
            var copy = Clone(effects);
            // Changing the copy's duration must leave the original effect at 2.
            copy.Active[0].Duration--;
            Assert.Equal(2, effect.Duration);
            // The single effect instance shared by both lists becomes two distinct copies.
            Assert.NotSame(copy.Active[0], copy.Applied[0]);

            var ability = new Ability { TemplateId = "a", Cooldown = 1 };
            var abilities = new AbilitiesComponent { All = new OrderedSet<Ability> { ability } };
            var abilitiesCopy = Clone(abilities);
            Assert.NotSame(ability, Assert.Single(abilitiesCopy.All));
            Assert.Equal(1, Assert.Single(abilitiesCopy.All).Cooldown);
        }

        [Fact]
        public void ListsAreCopiedButTheirItemsShared()
        {
            var summon = new SummonInfo { PlaycardOrStuffId = 4 };
            var domination = new DominationComponent { Summons = new List<SummonInfo> { summon } };
            var copy = Clone(domination);
            // Clearing the copied list leaves the original's list with its one summon.
            copy.Summons.Clear();
            Assert.Single(domination.Summons);
            // A fresh clone's list holds the very same SummonInfo instance.
            Assert.Same(summon, Assert.Single(Clone(domination).Summons));

            var battle = new BattleComponent { PlaycardItemIds = new List<int> { 1 }, ItemIds = null };
            var battleCopy = Clone(battle);
            battleCopy.PlaycardItemIds.Add(2);
            Assert.Single(battle.PlaycardItemIds);
            Assert.Null(battleCopy.ItemIds);
        }
    }
}

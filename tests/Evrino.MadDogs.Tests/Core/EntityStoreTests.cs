/*
 * Checks the entity store: components are found by their exact runtime type, a group or tag lookup
 * sees an entity at once, and aspect queries see an entity only after Refresh. Deletion only marks
 * an entity until the world's Update removes it.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Artemis.Interface;
using Xunit;

namespace Evrino.MadDogs.Tests.Core
{
    public class EntityStoreTests
    {
        /// <summary>
        /// Base component made cloneable through MemberwiseClone. Its two sealed subclasses show
        /// that a lookup by the base type or by a sibling type finds nothing.
        /// </summary>
        private class Weapon : IComponent { object ICloneable.Clone() { return MemberwiseClone(); } }
        private sealed class Melee : Weapon { }
        private sealed class Ranged : Weapon { }

        [Fact]
        public void ComponentsAreKeyedByTheirExactType()
        {
            var entity = new EntityWorld().CreateEntity();
            var melee = new Melee();
            entity.AddComponent(melee);

            Assert.Same(melee, entity.GetComponent<Melee>());
            Assert.Null(entity.GetComponent<Ranged>());
            // A Melee is not returned when asking for Weapon, even though Melee derives from it.
            Assert.Null(entity.GetComponent<Weapon>());
            Assert.True(entity.HasComponent<Melee>());

            var other = new Melee();
            entity.AddComponent(other);
            // Adding a second Melee replaces the first, so exactly one component remains and it is
            // the new one.
            Assert.Same(other, entity.Components.Single());

            entity.RemoveComponent<Melee>();
            Assert.False(entity.HasComponent<Melee>());
            Assert.Empty(entity.Components);
        }

        [Fact]
        public void GroupsTagsAndAspects()
        {
            var world = new EntityWorld();
            var a = world.CreateEntity("ITEM");
            var b = world.CreateEntity("ITEM");
            b.Tag = "PLAYER";
            b.AddComponent(new Ranged());

            // Group and tag are visible at once; aspects see refreshed entities only.
            Assert.Equal(new[] { a, b }, world.GroupManager.GetEntities("ITEM"));
            Assert.Empty(world.GroupManager.GetEntities("NONE"));
            Assert.Same(b, world.TagManager.GetEntity("PLAYER"));
            // Empty even though b already holds a Ranged, because b has not been refreshed yet.
            Assert.Empty(world.EntityManager.GetEntities(Aspect.All(typeof(Ranged))));

            a.AddComponent(new Melee());
            a.Refresh();
            b.Refresh();
            Assert.Equal(new[] { b }, world.EntityManager.GetEntities(Aspect.All(typeof(Ranged))));
            // Aspect.One matches entities holding any of the listed types, and Aspect.All needs
            // every one of them, so no entity matches both Melee and Ranged.
            Assert.Equal(new[] { a, b }, world.EntityManager.GetEntities(Aspect.One(typeof(Melee), typeof(Ranged))));
            Assert.Empty(world.EntityManager.GetEntities(Aspect.All(typeof(Melee), typeof(Ranged))));
        }

        [Fact]
        public void DeleteMarksAndUpdateRemoves()
        {
            var world = new EntityWorld();
            var entity = world.CreateEntity("ITEM");
            entity.Tag = "BATTLE";
            entity.Refresh();

            entity.Delete();
            Assert.True(entity.IsDeleted);
            // Until Update runs, a deleted entity stays in its group, keeps its tag and remains
            // active.
            Assert.Contains(entity, world.GroupManager.GetEntities("ITEM"));
            Assert.Same(entity, world.TagManager.GetEntity("BATTLE"));
            Assert.Contains(entity, world.EntityManager.ActiveEntities);

            world.Update();
            Assert.Empty(world.GroupManager.GetEntities("ITEM"));
            Assert.Null(world.TagManager.GetEntity("BATTLE"));
            Assert.Empty(world.EntityManager.ActiveEntities);

            // A deleted entity is not brought back by a late Refresh.
            entity.Refresh();
            Assert.Empty(world.EntityManager.ActiveEntities);
        }
    }
}

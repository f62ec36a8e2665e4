using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Artemis
{
    /// <summary>
    /// A world object made of components, at most one per exact component type. A base type does
    /// not find a derived component: MeleeWeaponComponent and RangedWeaponComponent are two keys.
    /// Entities compare by reference.
    /// </summary>
    public sealed class Entity
    {
        private readonly EntityWorld world;
        private readonly Dictionary<Type, IComponent> componentsByType;
        private readonly List<IComponent> components;
        private string group;
        private string tag;

        internal Entity(EntityWorld world, int id)
        {
            this.world = world;
            this.Id = id;
            this.componentsByType = new Dictionary<Type, IComponent>();
            this.components = new List<IComponent>();
        }

        /// <summary>
        /// Unique within its world, given in creation order.
        /// </summary>
        public int Id { get; }

        public EntityWorld EntityWorld { get { return this.world; } }

        /// <summary>
        /// Setting the group moves the entity to that group of the world's <see cref="GroupManager"/> at once.
        /// </summary>
        public string Group
        {
            get { return this.group; }
            set
            {
                if (this.group == value) return;

                this.world.GroupManager.Remove(this);
                this.group = value;
                this.world.GroupManager.Add(this);
            }
        }

        /// <summary>
        /// Setting the tag registers the entity under it in the world's <see cref="TagManager"/> at once.
        /// </summary>
        public string Tag
        {
            get { return this.tag; }
            set
            {
                if (this.tag == value) return;

                this.world.TagManager.Unregister(this);
                this.tag = value;
                this.world.TagManager.Register(this);
            }
        }

        /// <summary>
        /// Set by <see cref="Delete"/>; the entity stays in its group and lookups until the world's next <see cref="Artemis.EntityWorld.Update"/>.
        /// </summary>
        public bool IsDeleted { get; private set; }

        /// <summary>
        /// Set by <see cref="Refresh"/>: the entity is then among the world's active entities.
        /// </summary>
        public bool IsRefreshed { get; internal set; }

        public IEnumerable<IComponent> Components { get { return this.components; } }

        /// <summary>
        /// Adds a component or replaces the one of the same exact type.
        /// </summary>
        public void AddComponent(IComponent component)
        {
            if (component == null) throw new ArgumentNullException(nameof(component));

            var type = component.GetType();
            IComponent existing;
            if (this.componentsByType.TryGetValue(type, out existing))
                this.components[this.components.IndexOf(existing)] = component;
            else
                this.components.Add(component);
            this.componentsByType[type] = component;
        }

        public T GetComponent<T>() where T : IComponent
        {
            IComponent component;
            return this.componentsByType.TryGetValue(typeof(T), out component) ? (T)component : default(T);
        }

        public bool HasComponent<T>() where T : IComponent { return this.componentsByType.ContainsKey(typeof(T)); }

        public bool HasComponent(Type componentType) { return this.componentsByType.ContainsKey(componentType); }

        public void RemoveComponent<T>() where T : IComponent
        {
            IComponent component;
            if (!this.componentsByType.TryGetValue(typeof(T), out component)) return;

            this.componentsByType.Remove(typeof(T));
            this.components.Remove(component);
        }

        /// <summary>
        /// Marks the entity deleted; the world removes it on its next Update.
        /// </summary>
        public void Delete()
        {
            if (this.IsDeleted) return;

            this.IsDeleted = true;
            this.world.EntityManager.MarkDeleted(this);
        }

        /// <summary>
        /// Registers the entity, with the components it has, among the world's active entities.
        /// </summary>
        public void Refresh()
        {
            this.world.EntityManager.Refresh(this);
        }

        public override string ToString() { return $"Entity#{this.Id}, group: {this.group}, tag: {this.tag}, components: {this.components.Count}"; }
    }
}

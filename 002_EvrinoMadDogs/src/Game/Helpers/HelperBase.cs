/*
 * Gives game-logic helpers a shared base that reaches the entity world and game data through an
 * injected service provider, and caches one component mapper per component type so repeated
 * lookups reuse it. Derived helpers call World, GameData or Resolve, which all go to that provider
 * on every access.
 */
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Artemis.Interface;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;

namespace Evrino.MadDogs.Game.Helpers
{
    /// <summary>
    /// Generic helper to assist servicing common code in game logic.
    /// </summary>
    public abstract class HelperBase : IServiceProvider
    {
        private readonly IServiceProvider serviceProvider;
        private readonly Dictionary<Type, Object> componentMappersByType;

        /// <summary>
        /// As <see cref="Evrino.MadDogs.Artemis.EntityWorld"/> provider.
        /// </summary>
        protected EntityWorld World { get { return this.serviceProvider.Resolve<GameWorld>().World; } }
        /// <summary>
        /// As <see cref="Evrino.MadDogs.GameParameters.GameData"/> provider.
        /// </summary>
        protected GameData GameData { get { return this.serviceProvider.Resolve<GameData>(); } }

        /// <summary>
        /// The provider is the only required dependency; nothing else is resolved here, so World
        /// and GameData can fail only later, when first read.
        /// </summary>
        protected HelperBase(IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
                throw new ArgumentNullException("serviceProvider");

            this.serviceProvider = serviceProvider;
            this.componentMappersByType = new Dictionary<Type, object>();
        }

        /// <summary>
        /// The first call for a component type builds a mapper bound to whatever World resolves to
        /// at that moment and stores it; later calls for that type reuse it.
        /// </summary>
        public ComponentT GetMappedComponent<ComponentT>(Entity entity) where ComponentT: IComponent, ICloneable
        {
            object componentMapperObject = null;
            if (!this.componentMappersByType.TryGetValue(typeof(ComponentT), out componentMapperObject))
                this.componentMappersByType.Add(typeof(ComponentT), (componentMapperObject = new ComponentMapper<ComponentT>(this.World)));

            return ((ComponentMapper<ComponentT>)componentMapperObject).Get(entity);
        }

        protected T Resolve<T>() where T : class
        {
            return this.serviceProvider.Resolve<T>();
        }

        /// <summary>
        /// Explicit implementation so the helper can itself be passed on as a provider, forwarding
        /// every lookup unchanged.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType) { return this.serviceProvider.GetService(serviceType); }
    }
}

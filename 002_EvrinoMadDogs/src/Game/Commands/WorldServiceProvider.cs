using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands
{
    /// <summary>
    /// The services of one game world. Built first and handed to the GameWorld constructor, then
    /// bound to that world. It gives the bound GameWorld, its GameTime, the GameRandom of the running
    /// command, the shared GameData and ILogManager, the world's StrategyHelpers/TacticalHelpers and
    /// their helpers, the MoveGraph of the battle grid, the player's EventsTracker, and any other
    /// helper type (a HelperBase), created once per world on this provider.
    /// </summary>
    public sealed class WorldServiceProvider : IServiceProvider
    {
        private readonly GameData gameData;
        private readonly ILogManager logManager;
        private readonly Dictionary<Type, object> helpersByType = new Dictionary<Type, object>();

        public WorldServiceProvider(GameData gameData, ILogManager logManager)
        {
            if (gameData == null) throw new ArgumentNullException(nameof(gameData));
            if (logManager == null) throw new ArgumentNullException(nameof(logManager));

            this.gameData = gameData;
            this.logManager = logManager;
        }

        public GameWorld GameWorld { get; private set; }

        /// <summary>
        /// The random of the command being executed; set by <see cref="CommandExecutor"/>.
        /// </summary>
        public GameRandom Random { get; set; }

        /// <summary>
        /// Binds the world built with this provider. A provider serves one world.
        /// </summary>
        public void Bind(GameWorld gameWorld)
        {
            if (gameWorld == null) throw new ArgumentNullException(nameof(gameWorld));
            if (this.GameWorld != null && this.GameWorld != gameWorld) throw new InvalidOperationException("The service provider is already bound to another game world.");

            this.GameWorld = gameWorld;
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == null) throw new ArgumentNullException(nameof(serviceType));

            if (serviceType == typeof(GameData)) return this.gameData;
            if (serviceType == typeof(ILogManager)) return this.logManager;
            if (serviceType == typeof(IServiceProvider) || serviceType == typeof(WorldServiceProvider)) return this;

            var gameWorld = this.GameWorld;
            if (gameWorld == null) return null;

            if (serviceType == typeof(GameWorld)) return gameWorld;
            if (serviceType == typeof(GameTime)) return gameWorld.Time;
            if (serviceType == typeof(GameRandom)) return this.Random;

            if (serviceType == typeof(MoveGraph)) return gameWorld.Tactical.Grid.GetGrid()?.GetMoveGraph();
            if (serviceType == typeof(EventsTracker)) return gameWorld.Strategy.Player.EventsTracker;

            object helper;
            if (this.helpersByType.TryGetValue(serviceType, out helper)) return helper;

            object helpers = gameWorld.WorldType == GameWorld.TYPE_STRATEGY ? (object)gameWorld.Strategy : gameWorld.Tactical;
            var helperProperty = helpers.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(property => property.PropertyType == serviceType);
            if (serviceType == helpers.GetType())
                helper = helpers;
            else if (helperProperty != null)
                helper = helperProperty.GetValue(helpers);
            else if (typeof(HelperBase).IsAssignableFrom(serviceType) && !serviceType.IsAbstract)
                helper = Activator.CreateInstance(serviceType, this);
            else
                return null;

            this.helpersByType.Add(serviceType, helper);
            return helper;
        }
    }
}

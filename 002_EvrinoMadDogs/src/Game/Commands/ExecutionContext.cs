using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands
{
    /// <summary>
    /// Everything one command execution works with. It is a service provider: it gives itself, its
    /// GameRandom and every service of the world's provider (GameWorld, GameData, GameTime, helpers).
    /// </summary>
    public sealed class ExecutionContext : IServiceProvider
    {
        private readonly IServiceProvider serviceProvider;

        public ExecutionContext(GameWorld gameWorld, Command command, IServiceProvider serviceProvider, string fromRevision, string toRevision, GameRandom random)
        {
            if (gameWorld == null) throw new ArgumentNullException(nameof(gameWorld));
            if (command == null) throw new ArgumentNullException(nameof(command));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
            if (random == null) throw new ArgumentNullException(nameof(random));

            this.serviceProvider = serviceProvider;
            this.GameWorld = gameWorld;
            this.Command = command;
            this.FromRevision = fromRevision;
            this.ToRevision = toRevision;
            this.Random = random;
            this.Events = new List<IEvent>();
            this.Properties = new Dictionary<string, object>();
            this.Log = serviceProvider.Resolve<ILogManager>().GetLogger(command.GetType());
        }

        public GameWorld GameWorld { get; }
        public Command Command { get; }
        public string FromRevision { get; }
        /// <summary>
        /// The revision the world gets once the command is executed.
        /// </summary>
        public string ToRevision { get; }
        public GameRandom Random { get; }
        public GameData GameData { get { return this.Resolve<GameData>(); } }
        public GameTime Time { get { return this.GameWorld.Time; } }
        public ILog Log { get; }
        /// <summary>
        /// Events raised by the command, in order.
        /// </summary>
        public List<IEvent> Events { get; }
        /// <summary>
        /// Scratch values shared by the parts of one execution.
        /// </summary>
        public IDictionary<string, object> Properties { get; }

        public T Resolve<T>() where T : class
        {
            return ServiceProviderExtensions.Resolve<T>(this);
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == null) throw new ArgumentNullException(nameof(serviceType));

            if (serviceType == typeof(ExecutionContext) || serviceType == typeof(IServiceProvider)) return this;
            if (serviceType == typeof(GameRandom)) return this.Random;

            return this.serviceProvider.GetService(serviceType);
        }

        public override string ToString() { return $"ExecutionContext, command: {this.Command}, from: {this.FromRevision}, to: {this.ToRevision}, events: {this.Events.Count}"; }
    }
}

using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands
{
    /// <summary>
    /// Runs commands on the world bound to a <see cref="WorldServiceProvider"/>, one at a time:
    /// checks that the world is at fromRevision, sets the game time, checks the command's condition
    /// (a failed check or a throw refuses the command and puts the game time back), commits, applies pending
    /// entity changes and raises <see cref="CommandExecuted"/>; the world's OnCommandExecuted, subscribed
    /// here, then moves its revision to toRevision.
    /// </summary>
    public sealed class CommandExecutor
    {
        private readonly WorldServiceProvider serviceProvider;

        public CommandExecutor(WorldServiceProvider serviceProvider)
        {
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
            if (serviceProvider.GameWorld == null) throw new ArgumentException("The service provider is not bound to a game world.", nameof(serviceProvider));

            this.serviceProvider = serviceProvider;
            this.CommandExecuted += serviceProvider.GameWorld.OnCommandExecuted;
        }

        public GameWorld GameWorld { get { return this.serviceProvider.GameWorld; } }

        public event EventHandler<CommandExecutedArgs> CommandExecuted;

        /// <summary>
        /// Execute at the world's current revision; the random draws of a command depend only on the
        /// game time it runs at.
        /// </summary>
        public ExecutionResult<T> Execute<T>(T command, string toRevision, TimeSpan gameTime) where T : Command
        {
            return this.Execute(command, this.GameWorld.Revision, toRevision, gameTime);
        }

        public ExecutionResult<T> Execute<T>(T command, string fromRevision, string toRevision, TimeSpan gameTime) where T : Command
        {
            if (command == null) throw new ArgumentNullException(nameof(command));
            if (toRevision == null) throw new ArgumentNullException(nameof(toRevision));

            var gameWorld = this.GameWorld;
            if (gameWorld.Revision != fromRevision)
                return new ExecutionResult<T>(command, fromRevision, toRevision, gameTime, $"The world is at revision '{gameWorld.Revision}', not '{fromRevision}'.", null);

            // The condition is built before anything changes; a command with invalid parameters
            // throws here.
            var condition = command.GetCondition();

            var previousTime = gameWorld.Time.Span;
            gameWorld.Time.Span = gameTime;

            var context = new ExecutionContext(gameWorld, command, this.serviceProvider, fromRevision, toRevision, new GameRandom(gameTime));
            this.serviceProvider.Random = context.Random;
            try
            {
                var failedChecks = condition.Check(context).Where(result => !result.Result).ToArray();
                if (failedChecks.Length > 0)
                {
                    gameWorld.Time.Span = previousTime;
                    return new ExecutionResult<T>(command, fromRevision, toRevision, gameTime,
                        "Condition failed: " + string.Join(", ", failedChecks.Select(result => result.ToString())), failedChecks);
                }

                command.Execute(context);
                gameWorld.World.Update();
            }
            catch
            {
                // A command refused by a throw leaves the world's time as it was too.
                gameWorld.Time.Span = previousTime;
                throw;
            }
            finally
            {
                this.serviceProvider.Random = null;
            }

            this.CommandExecuted?.Invoke(this, new CommandExecutedArgs(command, context));

            return new ExecutionResult<T>(command, fromRevision, toRevision, gameTime, context.Events.ToArray());
        }
    }
}

/*
 * Base for AI actions gated by a list of conditions: planning (GetActionCommands) and execution
 * (Execute) both evaluate the conditions in order and stop at the first one that returns false.
 * Planning then returns the commands built by the subclass. Execution runs MainAction and calls
 * PostActions only when MainAction reports success.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Commands;

namespace Evrino.MadDogs.Game.Ai
{
    public abstract class AiAction
    {
        private const string actionSuffix = "AiAction";

        protected readonly IEnumerable<Func<AiEnvironment, bool>> EmptyConditions = Array.Empty<Func<AiEnvironment, bool>>();

        /// <summary>
        /// A single static queue shared by all actions, returned whenever a planning condition
        /// fails.
        /// </summary>
        public static readonly Queue<AiPlannedCommand> EmptyCommands = new Queue<AiPlannedCommand>();

        public abstract void PostActions(AiEnvironment environment);
        protected abstract IEnumerable<Func<AiEnvironment, bool>> GetConditions();
        protected abstract Queue<AiPlannedCommand> GetCommands(AiEnvironment environment);
        protected abstract bool MainAction(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor);

        public Queue<AiPlannedCommand> GetActionCommands(AiEnvironment environment)
        {
            foreach (Func<AiEnvironment, bool> condition in GetConditions())
                if (condition.Invoke(environment) == false)
                    return EmptyCommands;
            
            return GetCommands(environment);
        }

        public bool Execute(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            foreach (Func<AiEnvironment, bool> condition in GetConditions())
                if (condition.Invoke(environment) == false)
                    return false;

            bool result = MainAction(environment, commandExecutor);
            if (result) PostActions(environment);
            return result;
        }

        /// <summary>
        /// Strips the suffix from the runtime type name, so a class named AttackAiAction prints as
        /// "Attack".
        /// </summary>
        public override string ToString() => RemoveActionSuffix(this.GetType().Name);
        
        protected string RemoveActionSuffix(string commandName)
        {
            // A null name throws; a name without the suffix comes back unchanged.
            if (commandName == null)
                throw new ArgumentNullException(nameof(commandName));

            if (commandName.EndsWith(actionSuffix))
                return commandName.Substring(0, commandName.Length - actionSuffix.Length);

            return commandName;
        }
    }
}

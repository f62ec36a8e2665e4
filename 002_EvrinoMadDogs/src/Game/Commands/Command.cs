using System;

namespace Evrino.MadDogs.Game.Commands
{
    /// <summary>
    /// A change of a game world. Commands are plain data (public properties, parameterless
    /// constructor) so they travel between client and server; <see cref="CommandExecutor"/> runs them:
    /// the condition first, then Commit and AfterCommit.
    /// </summary>
    public abstract class Command
    {
        /// <summary>
        /// Checks that must all pass before the command may change the world.
        /// </summary>
        public abstract RequirementsBlock GetCondition();

        /// <summary>
        /// Applies the command to the world of the context and reports what happened in context.Events.
        /// </summary>
        protected abstract void Commit(ExecutionContext context);

        /// <summary>
        /// Runs right after Commit, on the same context.
        /// </summary>
        protected virtual void AfterCommit(ExecutionContext context)
        {
        }

        public bool CheckCondition(IServiceProvider serviceProvider)
        {
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            return this.GetCondition().CheckFast(serviceProvider);
        }

        internal void Execute(ExecutionContext context)
        {
            this.Commit(context);
            this.AfterCommit(context);
        }

        /// <summary>
        /// "MoveCommand" gives "Move"; a name without the suffix is returned as it is.
        /// </summary>
        protected string RemoveCommandSuffix(string name)
        {
            return RemoveCommandSuffix(name, "Command");
        }

        protected static string RemoveCommandSuffix(string name, string suffix = "Command")
        {
            if (name == null || suffix == null || !name.EndsWith(suffix, StringComparison.Ordinal)) return name;

            return name.Substring(0, name.Length - suffix.Length);
        }
    }
}

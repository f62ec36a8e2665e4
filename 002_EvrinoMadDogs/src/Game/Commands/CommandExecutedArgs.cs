/*
 * Event data for a finished command execution. It holds the command and its ExecutionContext, both
 * required non-null, so handlers can read the context's events and revisions.
 */
using System;

namespace Evrino.MadDogs.Game.Commands
{
    public sealed class CommandExecutedArgs : EventArgs
    {
        public CommandExecutedArgs(Command command, ExecutionContext context)
        {
            if (command == null) throw new ArgumentNullException(nameof(command));
            if (context == null) throw new ArgumentNullException(nameof(context));

            this.Command = command;
            this.Context = context;
        }

        public Command Command { get; }
        public ExecutionContext Context { get; }
    }
}

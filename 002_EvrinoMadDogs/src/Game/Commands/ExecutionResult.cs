/*
 * Records one command run for its caller: the first constructor builds the success form, the
 * second chains to it and then turns it into a refusal, and ToString renders either form on one
 * line.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Events;

namespace Evrino.MadDogs.Game.Commands
{
    /// <summary>
    /// Outcome of running a command. A refused command (wrong revision or a failed condition) has
    /// IsSuccessful false, names why in Error and FailedChecks, has no events and left the world as it was.
    /// </summary>
    public sealed class ExecutionResult<T> where T : Command
    {
        public ExecutionResult(T command, string fromRevision, string toRevision, TimeSpan gameTime, IReadOnlyList<IEvent> events)
        {
            this.Command = command;
            this.FromRevision = fromRevision;
            this.ToRevision = toRevision;
            this.GameTime = gameTime;
            // A null events list becomes an empty array, so Events is never null; the refusal
            // constructor relies on this by passing null.
            this.Events = events ?? Array.Empty<IEvent>();
            this.FailedChecks = Array.Empty<RequirementCheckResult>();
            this.IsSuccessful = true;
        }

        /// <summary>
        /// CommandExecutor calls this with a revision-mismatch message and no checks, or with a
        /// condition-failure message and the failed checks.
        /// </summary>
        public ExecutionResult(T command, string fromRevision, string toRevision, TimeSpan gameTime, string error, RequirementCheckResult[] failedChecks)
            : this(command, fromRevision, toRevision, gameTime, null)
        {
            // These overwrite what the chained constructor has already set: success true and empty
            // FailedChecks.
            this.IsSuccessful = false;
            this.Error = error;
            this.FailedChecks = failedChecks ?? Array.Empty<RequirementCheckResult>();
        }

        public T Command { get; }
        public string FromRevision { get; }
        public string ToRevision { get; }
        public TimeSpan GameTime { get; }
        public bool IsSuccessful { get; }
        public IReadOnlyList<IEvent> Events { get; }
        public string Error { get; }
        public RequirementCheckResult[] FailedChecks { get; }

        public override string ToString()
        {
            return this.IsSuccessful
                ? $"{this.Command}: {this.FromRevision} -> {this.ToRevision}, events: {this.Events.Count}"
                : $"{this.Command}: refused at {this.FromRevision}, {this.Error}";
        }
    }
}

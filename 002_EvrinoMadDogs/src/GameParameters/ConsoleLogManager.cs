/*
 * Each logger keeps a reference to the manager that made it rather than a copy of its level, so
 * changing MinimumLevel later also changes what loggers already handed out write. GetLogger labels
 * every line with the short type name. All levels funnel into one Write method, which both filters
 * by level and picks the output stream.
 */
using System;
using System.IO;

namespace Evrino.MadDogs.GameParameters
{
    /// <summary>
    /// Writes every message at or above <see cref="MinimumLevel"/> to the console: debug and info to
    /// standard output, warnings and errors to standard error. A line reads
    /// "LEVEL Source: message", followed by the exception when one is given.
    /// </summary>
    public sealed class ConsoleLogManager : ILogManager
    {
        /// <summary>
        /// The declaration order sets the numeric order Debug &lt; Info &lt; Warn &lt; Error, and
        /// every level comparison below depends on it.
        /// </summary>
        public enum Level { Debug, Info, Warn, Error }

        public Level MinimumLevel { get; set; }

        /// <summary>
        /// With the default level, Debug calls write nothing.
        /// </summary>
        public ConsoleLogManager() : this(Level.Info) { }
        public ConsoleLogManager(Level minimumLevel) { this.MinimumLevel = minimumLevel; }

        public ILog GetLogger(Type type)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));

            // Only the short type name is used, so same-named types in different namespaces log
            // under the same source; each call returns a new logger.
            return new ConsoleLog(this, type.Name);
        }

        private sealed class ConsoleLog : ILog
        {
            private readonly ConsoleLogManager manager;
            private readonly string source;

            public ConsoleLog(ConsoleLogManager manager, string source)
            {
                this.manager = manager;
                this.source = source;
            }

            /// <summary>
            /// A level counts as enabled when the minimum is at or below it; with MinimumLevel
            /// Warn, debug and info give false, while warn and error give true.
            /// </summary>
            public bool IsDebugEnabled { get { return this.manager.MinimumLevel <= Level.Debug; } }
            public bool IsInfoEnabled { get { return this.manager.MinimumLevel <= Level.Info; } }
            public bool IsWarnEnabled { get { return this.manager.MinimumLevel <= Level.Warn; } }
            public bool IsErrorEnabled { get { return this.manager.MinimumLevel <= Level.Error; } }

            public void Debug(object message) { this.Write(Level.Debug, message, null); }
            public void Info(object message) { this.Write(Level.Info, message, null); }
            public void Warn(object message) { this.Write(Level.Warn, message, null); }
            public void Warn(object message, Exception exception) { this.Write(Level.Warn, message, exception); }
            public void Error(object message) { this.Write(Level.Error, message, null); }
            public void Error(object message, Exception exception) { this.Write(Level.Error, message, exception); }
            /// <summary>
            /// string.Format runs before Write is called, so a format that does not match args
            /// throws here, before any level check.
            /// </summary>
            public void ErrorFormat(string format, params object[] args) { this.Write(Level.Error, string.Format(format, args), null); }

            private void Write(Level level, object message, Exception exception)
            {
                // The level check happens here, so callers do not need to test Is*Enabled first.
                if (level < this.manager.MinimumLevel) return;

                TextWriter writer = level >= Level.Warn ? Console.Error : Console.Out;
                // Warn and Error go to standard error. A null message adds nothing between ": "
                // and the end; for example, Warn("x") from source Foo writes "WARN Foo: x".
                writer.WriteLine(level.ToString().ToUpperInvariant() + " " + this.source + ": " + message + (exception != null ? Environment.NewLine + exception : ""));
            }
        }
    }
}

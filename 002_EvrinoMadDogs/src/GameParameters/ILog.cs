/*
 * Declares a per-source logger with four level checks, and message methods from Debug to Error
 * that take any object as the message.
 */
using System;

namespace Evrino.MadDogs.GameParameters
{
    /// <summary>
    /// Logger of one source type, obtained from <see cref="ILogManager"/>.
    /// </summary>
    public interface ILog
    {
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsErrorEnabled { get; }

        void Debug(object message);
        void Info(object message);
        void Warn(object message);
        /// <summary>
        /// Warn and Error also accept the exception behind the message, and only Error has a
        /// format-string variant.
        /// </summary>
        void Warn(object message, Exception exception);
        void Error(object message);
        void Error(object message, Exception exception);
        void ErrorFormat(string format, params object[] args);
    }
}

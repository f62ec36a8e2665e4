using System;

namespace Evrino.MadDogs.GameParameters
{
    /// <summary>
    /// Gives the logger of a source type; resolved from the world's service provider.
    /// </summary>
    public interface ILogManager
    {
        ILog GetLogger(Type type);
    }
}

using System;

namespace Evrino.MadDogs.Artemis.Interface
{
    /// <summary>
    /// Marker of the data parts an <see cref="Evrino.MadDogs.Artemis.Entity"/> holds. Components copy
    /// themselves through <see cref="ICloneable.Clone"/>, which each one implements explicitly.
    /// </summary>
    public interface IComponent : ICloneable
    {
    }
}

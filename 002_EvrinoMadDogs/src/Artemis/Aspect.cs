using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Artemis
{
    /// <summary>
    /// A filter over the component types of an entity: All requires every type, One requires at
    /// least one of them. Types are matched exactly, as components are keyed by their exact type.
    /// </summary>
    public sealed class Aspect
    {
        private readonly Type[] allTypes;
        private readonly Type[] oneTypes;

        private Aspect(Type[] allTypes, Type[] oneTypes)
        {
            this.allTypes = allTypes ?? Type.EmptyTypes;
            this.oneTypes = oneTypes ?? Type.EmptyTypes;
        }

        public static Aspect All(params Type[] types) { return new Aspect(types, null); }
        public static Aspect One(params Type[] types) { return new Aspect(null, types); }

        public bool Interests(Entity entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));

            return this.allTypes.All(entity.HasComponent) && (this.oneTypes.Length == 0 || this.oneTypes.Any(entity.HasComponent));
        }
    }
}

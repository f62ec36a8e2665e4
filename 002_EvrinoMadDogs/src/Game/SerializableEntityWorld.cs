/*
 * Wraps the list of entity snapshots as a data contract, acting as the serialized form of an
 * entity world.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evrino.MadDogs.Game
{
    [DataContract]
    public sealed class SerializableEntityWorld
    {
        /// <summary>
        /// Serializable version of <see cref="Evrino.MadDogs.Artemis.EntityWorld"/>.
        /// </summary>
        [DataMember(Name = "ents")]
        public List<SerializableEntity> Entities { get; set; }

        public override string ToString() { return Convert.ToString(this.Entities); }
    }
}

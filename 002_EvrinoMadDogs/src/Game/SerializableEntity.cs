/*
 * Holds one entity's group, tag and component objects as a data contract, so the entity can be
 * written out and rebuilt later; short member names keep the serialized form compact.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evrino.MadDogs.Game
{
    /// <summary>
    /// Serializable version of <see cref="Evrino.MadDogs.Artemis.Entity"/>.
    /// </summary>
    [DataContract]
    public sealed class SerializableEntity
    {
        [DataMember(Name = "gr")]
        public string Group { get; set; }
        [DataMember(Name = "tg")]
        public string Tag { get; set; }
        [DataMember(Name = "cmp")]
        public List<object> Components { get; set; }

        public override string ToString()
        {
            return $"group: {this.Group}, tag: {this.Tag}, components: {this.Components}";
        }
    }
}

/*
 * A data-contract clan message with an id, sender member id, free-form content, a ClanMessageType
 * and a creation date.
 */
using System;
using System.Runtime.Serialization;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{

    [DataContract]
    public sealed class ClanMessageInfo
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "mid")]
        public string MemberId { get; set; }

        /// <summary>
        /// Typed as object, so the serializer must know the runtime type it holds.
        /// </summary>
        [DataMember(Name = "ct")]
        public object Content { get; set; }

        [DataMember(Name = "t")]
        public ClanMessageType Type { get; set; }

        [DataMember(Name = "dt")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// A null Content prints as "&lt;empty&gt;", e.g. "m7: &lt;empty&gt;".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}", MemberId, Content ?? "<empty>");
        }
    }

}

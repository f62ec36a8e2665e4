/*
 * Extends ClanInfo with owner and officer id sets and a list of invitations, each under a short
 * key.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{

    [DataContract]
    public sealed class PrivateClanInfo: ClanInfo
    {
        /// <summary>
        /// A HashSet drops duplicate ids, but nothing here stops one id from being in both Owners
        /// and Officers.
        /// </summary>
        [DataMember(Name = "owns")]
        public HashSet<string> Owners { get; set; }

        [DataMember(Name = "offs")]
        public HashSet<string> Officers { get; set; }

        [DataMember(Name = "invs")] 
        public List<ClanInvitationInfo> Invitations { get; set; }
    }

}

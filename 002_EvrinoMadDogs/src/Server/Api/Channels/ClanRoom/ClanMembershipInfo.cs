/*
 * A data-contract record of one clan member: id, name, picture, rank, score, rating and its delta,
 * donated clan points, level, membership date and online flag, each under a short key.
 */
using System;
using System.Runtime.Serialization;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    [DataContract]
    public sealed class ClanMembershipInfo
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "n")]
        public string Name { get; set; }

        [DataMember(Name = "pic")]
        public string Picture { get; set; }

        [DataMember(Name = "rk")]
        public int Rank { get; set; }

        [DataMember(Name = "sc")]
        public int Score { get; set; }

        [DataMember(Name = "rt")]
        public int Rating { get; set; }

        /// <summary>
        /// Kept as its own field and not computed from Rating here.
        /// </summary>
        [DataMember(Name = "rd")]
        public int RatingDelta { get; set; }

        [DataMember(Name = "dcp")]
        public int DonatedClanPoints { get; set; }

        [DataMember(Name = "lv")]
        public int Level { get; set; }

        [DataMember(Name = "dt")]
        public DateTime MembershipDate { get; set; }

        [DataMember(Name = "on")]
        public bool IsOnline { get; set; }

        /// <summary>
        /// Renders the name followed by the id in parentheses, e.g. "Rex (42)"; a null name leaves
        /// " (42)".
        /// </summary>
        public override string ToString()
        {
            return Name + " (" + Id + ")";
        }
    }

}

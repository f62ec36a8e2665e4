/*
 * Carries a clan's data through serialization. DataContract maps each property to a short wire
 * name such as "nm" or "membs", so renaming a C# property keeps the format, but changing a Name
 * string breaks it for the other side. Named rank constants exist only for 0, 3 and 4.
 */
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract()]
    public class ClanInfo
    {
        public const int RANK_MEMBER = 0;
        
        public const int RANK_OFFICER = 3;
        
        public const int RANK_OWNER = 4;
        
        [DataMember(Name = "id")]
        public string Id { get; set; }
        
        [DataMember(Name = "nm")]
        public string Name { get; set; }
        
        [DataMember(Name = "dsc")]
        public string Description { get; set; }
        
        [DataMember(Name = "pic")]
        public string Picture { get; set; }
        
        [DataMember(Name = "ct")]
        public string Country { get; set; }
        
        [DataMember(Name = "mc")]
        public ClanMembershipConditions MembershipConditions { get; set; }
        
        [DataMember(Name = "mcs")]
        public int MembershipScoreRequirement { get; set; }
        
        [DataMember(Name = "sc")]
        public int Score { get; set; }
        
        /// <summary>
        /// The parameterless constructor sets nothing, so this list stays null until it is assigned
        /// or filled by deserialization.
        /// </summary>
        [DataMember(Name = "membs")]
        public List<ClanMembershipInfo> Members { get; set; }
        
        public override string ToString()
        {
            // Concatenation treats a null part as empty text: Name "Wolves" and Id "c1" give
            // "Wolves (c1)", and a null Name gives " (c1)".
            return this.Name + " (" + this.Id + ")";
        }        
        
        public ClanInfo()
        {
        
        }
    }
}

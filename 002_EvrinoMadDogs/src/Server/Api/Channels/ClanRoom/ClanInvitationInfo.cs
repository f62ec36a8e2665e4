/*
 * Describes one clan invitation as a data contract with short wire names. It holds name, picture,
 * rank, score and level fields, plus the date the invitation was made, and prints as Name followed
 * by Id in parentheses.
 */
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    using System.Runtime.Serialization;

    [DataContract()]
    public sealed class ClanInvitationInfo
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
        
        [DataMember(Name = "lv")]
        public int Level { get; set; }
        
        /// <summary>
        /// DateTime cannot be null, so an unset date holds DateTime.MinValue and is serialized like
        /// any other date.
        /// </summary>
        [DataMember(Name = "dt")]
        public System.DateTime InvitationDate { get; set; }
        
        public override string ToString()
        {
            return this.Name + " (" + this.Id + ")";
        }        
        
        public ClanInvitationInfo()
        {
        
        }
    }
}

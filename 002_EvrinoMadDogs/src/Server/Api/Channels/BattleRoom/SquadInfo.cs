/*
 * A data-contract squad entry holding playcard, skin, utility, ammo and armor template ids plus a
 * level, each serialized under a short key.
 */
using System.Runtime.Serialization;

namespace Evrino.MadDogs.Server.Api.Channels.BattleRoom
{
    [DataContract]
    public class SquadInfo
    {
        public SquadInfo()
        {
        }

        /// <summary>
        /// The parameter order differs from the property order: level comes last, after ammo and
        /// armor, so positional callers must follow this signature.
        /// </summary>
        public SquadInfo(string playcardTemplateId, string skinTemplateId, string utilityTemplateId, string ammoTemplateId, string armorTemplateId, int level)
        {
            PlaycardTemplateId = playcardTemplateId;
            SkinTemplateId = skinTemplateId;
            UtilityTemplateId = utilityTemplateId;
            Level = level;
            AmmoTemplateId = ammoTemplateId;
            ArmorTemplateId = armorTemplateId;
        }

        /// <summary>
        /// The short Name values are the serialized keys, so changing one changes what is written
        /// and read.
        /// </summary>
        [DataMember(Name = "pti")]
        public string PlaycardTemplateId { get; set; }

        [DataMember(Name = "sti")]
        public string SkinTemplateId { get; set; }

        [DataMember(Name = "lv")]
        public int Level { get; set; }

        [DataMember(Name = "uti")]
        public string UtilityTemplateId { get; set; }

        [DataMember(Name = "amti")]
        public string AmmoTemplateId { get; set; }

        [DataMember(Name = "arti")]
        public string ArmorTemplateId { get; set; }

        /// <summary>
        /// Shows only the playcard and skin ids, e.g. "p1 s1"; null ids add no text, so two nulls
        /// give a single space.
        /// </summary>
        public override string ToString()
        {
            return PlaycardTemplateId + " " + SkinTemplateId;
        }

    }

}

/*
 * Plain data holder for a player profile summary: identity, clan, level and progress, currencies,
 * win and loss counts, achievements keyed by string with a time, premium expiry, unlocked playcard
 * template ids, showcased cars and playcards, league, season and last mission. It has no logic,
 * and every property is publicly settable.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Components.Strategy;

namespace Evrino.MadDogs.GameParameters {
	public class ProfileSelectorInfo {
		public string Id { get; set; }
		public string Name { get; set; }
		public string ClanId { get; set; }
		public string ClanName { get; set; }
		public int Level { get; set; }
		public float LevelProgress { get; set; }
		public int Score { get; set; }
		public int Money { get; set; }
		public int RealMoney { get; set; }
		public int Victories { get; set; }
		public int Defeats { get; set; }
		public int GiftedCards { get; set; }
        public Dictionary<string, DateTime> Achievements { get; set; }
        /// <summary>
        /// Null when no expiration time is set.
        /// </summary>
        public DateTime? PremiumExpirationDate { get; set; }
        public HashSet<string> UnlockedPlaycardTemplateIds { get; set; }
		public List<CarComponent> ShowcaseCars { get; set; }
		public List<PlaycardComponent> ShowcasePlaycards { get; set; }
		public string League { get; set; }
		public string Season { get; set; }
		public int GangLevel { get; set; }
		public int SquadLevel { get; set; }
		public string LastMissionId { get; set; }
	}
}

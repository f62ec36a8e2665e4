/*
 * Holds the account fields of AccountInfo plus profile and game statistics: nickname, level,
 * season, league, score, last battle time, both money balances, victories, defeats and clan name.
 * It is a separate sealed class rather than a subclass, so the shared members are declared again
 * here. The long constructor fills every property. Equals compares all eighteen members, and
 * GetHashCode draws only on those same members, which keeps equal instances at equal hashes. As in
 * AccountInfo, the collections and the lock state compare by reference.
 */
#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	public sealed class AdminAccountInfo : System.IEquatable<AdminAccountInfo>
	{
		public string Id { get; set; }
		
		public System.Collections.Generic.Dictionary<string, object> Properties { get; set; }
		
		public System.Collections.Generic.List<CredentialsInfo> Credentials { get; set; }
		
		public System.Collections.Generic.List<string> Roles { get; set; }
		
		public AccountLockStateInfo LockState { get; set; }
		
		public System.Collections.Generic.Dictionary<string, object> CustomState { get; set; }
		
		public System.DateTime Created { get; set; }
		
		public string Nickname { get; set; }
		
		/// <summary>
		/// Set from the constructor's nullable profile level; a missing level becomes 0.
		/// </summary>
		public int Level { get; set; }
		
		public string Season { get; set; }
		
		public string League { get; set; }
		
		public int Score { get; set; }
		
		public long LastBattleTime { get; set; }
		
		public int Money { get; set; }
		
		public int RealMoney { get; set; }
		
		public int Victories { get; set; }
		
		public int Defeats { get; set; }
		
		public string ClanName { get; set; }
		
		public AdminAccountInfo()
		{
		}
		
		/// <summary>
		/// profileLevel is the only nullable argument: passing null stores Level 0, while 7 stores
		/// 7. Every other argument is stored unchanged.
		/// </summary>
		public AdminAccountInfo(string id, System.Collections.Generic.Dictionary<string, object> properties, System.Collections.Generic.List<CredentialsInfo> credentials, System.Collections.Generic.List<string> roles, AccountLockStateInfo lockState, System.Collections.Generic.Dictionary<string, object> customState, System.DateTime created, string nickname, int? profileLevel, string season, string league, int score, long lastBattleTime, int money, int realMoney, int victories, int defeats, string clanName)
		{
			this.Id = id;
			this.Properties = properties;
			this.Credentials = credentials;
			this.Roles = roles;
			this.LockState = lockState;
			this.CustomState = customState;
			this.Created = created;
			this.Nickname = nickname;
			this.Season = season;
			this.League = league;
			this.Score = score;
			this.LastBattleTime = lastBattleTime;
			this.Money = money;
			this.RealMoney = realMoney;
			this.Victories = victories;
			this.Defeats = defeats;
			this.ClanName = clanName;
			this.Level = profileLevel ?? 0;
		}
		
		public override int GetHashCode()
		{
			// Adds member hashes, with null strings and collections contributing 0; because every
			// member read here is also compared in Equals, two equal instances always get the same
			// sum.
			return (this.Id == null ? 0 : this.Id.GetHashCode())
				+ (this.Nickname == null ? 0 : this.Nickname.GetHashCode())
				+ (this.Properties == null ? 0 : this.Properties.GetHashCode())
				+ (this.Credentials == null ? 0 : this.Credentials.GetHashCode())
				+ (this.Roles == null ? 0 : this.Roles.GetHashCode())
				+ (this.LockState == null ? 0 : this.LockState.GetHashCode())
				+ this.Created.GetHashCode()
				+ this.Level.GetHashCode()
				+ (this.Season == null ? 0 : this.Season.GetHashCode())
				+ (this.League == null ? 0 : this.League.GetHashCode())
				+ ((this.Score == 0) ? 0 : this.Score.GetHashCode())
				+ ((this.Score == 0) ? 0 : this.LastBattleTime.GetHashCode())
				+ ((this.Money == 0) ? 0 : this.Money.GetHashCode())
				+ ((this.RealMoney == 0) ? 0 : this.RealMoney.GetHashCode())
				+ ((this.Victories == 0) ? 0 : this.Victories.GetHashCode())
				+ ((this.Defeats == 0) ? 0 : this.Defeats.GetHashCode())
				+ (this.ClanName == null ? 0 : this.ClanName.GetHashCode())
				+ (this.CustomState == null ? 0 : this.CustomState.GetHashCode())
			;
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as AdminAccountInfo);
		}
		
		public bool Equals(AdminAccountInfo other)
		{
			// A null argument is never equal, and neither is anything other than an
			// AdminAccountInfo passed through Equals(object).
			if (other == null) return false;
			// The same reference skips the eighteen member comparisons.
			if (System.Object.ReferenceEquals(this, other)) return true;
			// Value-typed members are boxed for Object.Equals, so a Score of 120 against 120
			// compares true; List and Dictionary members match only when both sides hold the same
			// instance or both are null.
			return System.Object.Equals(this.Id, other.Id)
				&& System.Object.Equals(this.Nickname, other.Nickname)
				&& System.Object.Equals(this.Properties, other.Properties)
				&& System.Object.Equals(this.Credentials, other.Credentials)
				&& System.Object.Equals(this.Roles, other.Roles)
				&& System.Object.Equals(this.Level, other.Level)
				&& System.Object.Equals(this.LockState, other.LockState)
				&& System.Object.Equals(this.Created, other.Created)
				&& System.Object.Equals(this.CustomState, other.CustomState)
				&& System.Object.Equals(this.Season, other.Season)
				&& System.Object.Equals(this.League, other.League)
				&& System.Object.Equals(this.Score, other.Score)
				&& System.Object.Equals(this.LastBattleTime, other.LastBattleTime)
				&& System.Object.Equals(this.Money, other.Money)
				&& System.Object.Equals(this.RealMoney, other.RealMoney)
				&& System.Object.Equals(this.Victories, other.Victories)
				&& System.Object.Equals(this.Defeats, other.Defeats)
				&& System.Object.Equals(this.ClanName, other.ClanName)
			;
		}
		
		public override string ToString()
		{
			// Writes every member on one line; collection members show the collection's own
			// ToString, and null strings or collections add nothing after the label.
			return "AccountInfo"
				+ ", Id: " + this.Id
				+ ", Nickname: " + this.Nickname
				+ ", Properties: " + (this.Properties?.ToString())
				+ ", Credentials: " + (this.Credentials?.ToString())
				+ ", Roles: " + (this.Roles?.ToString())
				+ ", LockState: " + (this.LockState?.ToString())
				+ ", Created: " + this.Created
				+ ", Level: " + this.Level
				+ ", CustomState: " + (this.CustomState?.ToString())
				+ ", Season: " + this.Season
				+ ", League: " + this.League
				+ ", Score: " + this.Score
				+ ", LastBattleTime: " + this.LastBattleTime
				+ ", Money: " + this.Money
				+ ", RealMoney: " + this.RealMoney
				+ ", Victories: " + this.Victories
				+ ", Defeats: " + this.Defeats
				+ ", ClanName: " + this.ClanName
			;
		}
	}
}

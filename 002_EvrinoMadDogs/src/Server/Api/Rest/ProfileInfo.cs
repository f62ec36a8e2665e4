namespace Evrino.MadDogs.Server.Api.Rest
{
	using System.Runtime.Serialization;
	using Evrino.MadDogs.Game.Components.Strategy;
	using System.Collections.Generic;
	using System;

	/// <summary>
	/// The model that describes the information about profile.
	/// </summary>
	[DataContract]
	public sealed class ProfileInfo
	{
		/// <summary>
		/// Gets or sets the account identifier.
		/// </summary>
		/// <value>The account identifier.</value>
		[DataMember( Name = "id" )]
		public string Id { get; set; }

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		[DataMember( Name = "nm" )]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the picture.
		/// </summary>
		/// <value>The picture.</value>
		[DataMember( Name = "pic" )]
		public string Picture { get; set; }

		/// <summary>
		/// Gets or sets the clan identifier.
		/// </summary>
		/// <value>The clan identifier.</value>
		[DataMember( Name = "clid" )]
		public string ClanId { get; set; }

		/// <summary>
		/// Gets or sets the name of clan.
		/// </summary>
		/// <value>The name of clan.</value>
		[DataMember( Name = "cln" )]
		public string ClanName { get; set; }

		/// <summary>
		/// Gets or sets the clan picture.
		/// </summary>
		/// <value>The clan picture.</value>
		[DataMember( Name = "clpic" )]
		public string ClanPicture { get; set; }

		/// <summary>
		/// Gets or sets the notification permissions.
		/// </summary>
		/// <value>The notification permissions.</value>
		[DataMember( Name = "np" )]
		public ProfileNotificationPermissions NotificationPermissions { get; set; }

		/// <summary>
		/// Gets or sets the level of gang.
		/// </summary>
		/// <value>The level of gang.</value>
		[DataMember( Name = "l" )]
		public int GangLevel { get; set; }

		/// <summary>
		/// Gets or sets the level.
		/// </summary>
		/// <value>The level.</value>
		[DataMember( Name = "galv" )]
		public int Level { get; set; }

		/// <summary>
		/// Gets or sets the level progress.
		/// </summary>
		/// <value>The level progress.</value>
		[DataMember( Name = "lp" )]
		public float LevelProgress { get; set; }

		/// <summary>
		/// Gets or sets the score.
		/// </summary>
		/// <value>The score.</value>
		[DataMember( Name = "sc" )]
		public int Score { get; set; }

		/// <summary>
		/// Gets or sets the money.
		/// </summary>
		/// <value>The money.</value>
		[DataMember( Name = "m" )]
		public int Money { get; set; }

		/// <summary>
		/// Gets or sets the real money.
		/// </summary>
		/// <value>The real money.</value>
		[DataMember( Name = "rm" )]
		public int RealMoney { get; set; }

		/// <summary>
		/// Gets or sets the victories.
		/// </summary>
		/// <value>The victories.</value>
		[DataMember( Name = "vс" )]
		public int Victories { get; set; }

		/// <summary>
		/// Gets or sets the defeats.
		/// </summary>
		/// <value>The defeats.</value>
		[DataMember( Name = "d" )]
		public int Defeats { get; set; }

		/// <summary>
		/// Gets or sets the gifted cards.
		/// </summary>
		/// <value>The gifted cards.</value>
		[DataMember( Name = "gc" )]
		public int GiftedCards { get; set; }


		/// <summary>
		/// Gets or sets the achievements.
		/// </summary>
		/// <value>The achievements.</value>
		[DataMember( Name = "achv" )]
		public Dictionary<string, DateTime> Achievements { get; set; }

		/// <summary>
		/// Gets or sets the profile identifiers of followings.
		/// </summary>
		/// <value>The profile identifiers of followings.</value>
		[DataMember( Name = "fwg" )]
		public HashSet<string> FollowingProfileIds { get; set; }

		/// <summary>
		/// Gets or sets the followers.
		/// </summary>
		/// <value>The followers.</value>
		[DataMember( Name = "fws" )]
		public HashSet<string> FollowerProfileIds { get; set; }

		/// <summary>
		/// Gets or sets the applied to clan ids.
		/// </summary>
		/// <value>The applied to clan identifier.</value>
		[DataMember( Name = "apls" )]
		public HashSet<string> AppliedToClanIds { get; set; }

		/// <summary>
		/// Gets or sets the date when premium expires.
		/// </summary>
		/// <value>The premium expiration date.</value>
		[DataMember( Name = "prem" )]
		public DateTime? PremiumExpirationDate { get; set; }

		/// <summary>
		/// Gets or sets the unlocked playcard template identifiers.
		/// </summary>
		/// <value>The unlocked playcard template identifiers.</value>
		[DataMember( Name = "upl" )]
		public HashSet<string> UnlockedPlaycardTemplateIds { get; set; }

		/// <summary>
		/// Gets or sets the showcase cars.
		/// </summary>
		/// <value>The showcase cars.</value>
		[DataMember( Name = "cr" )]
		public List<CarComponent> ShowcaseCars { get; set; }

		/// <summary>
		/// Gets or sets the showcase playcards.
		/// </summary>
		/// <value>The showcase playcards.</value>
		[DataMember( Name = "pl" )]
		public List<PlaycardComponent> ShowcasePlaycards { get; set; }

		/// <summary>
		/// Gets or sets the last league.
		/// </summary>
		/// <value>The last league.</value>
		[DataMember( Name = "lg" )]
		public string League { get; set; }

		/// <summary>
		/// Gets or sets the last season.
		/// </summary>
		/// <value>The last season.</value>
		[DataMember( Name = "ss" )]
		public string Season { get; set; }

		/// <summary>
		/// Gets or sets the last mission identifier.
		/// </summary>
		/// <value>The last mission identifier.</value>
		[DataMember( Name = "lm" )]
		public string LastMissionId { get; set; }

		/// <inheritdoc />
		public override string ToString ( )
		{
			// Only Name and Id are read, so null collections or components never affect this. A
			// null part prints as empty. For example, Name "Rex" with Id "a1" gives "Rex (a1)",
			// and a null Name with Id "a1" gives " (a1)".
			return Name + " (" + Id + ")";
		}
	}
}

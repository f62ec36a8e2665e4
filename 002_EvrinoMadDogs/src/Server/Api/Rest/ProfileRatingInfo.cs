namespace Evrino.MadDogs.Server.Api.Rest
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The model that describes the record in rating table about profile.
	/// </summary>
	[DataContract]
	public sealed class ProfileRatingInfo
	{
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		[DataMember( Name = "id" ) ]
		public string AccountId { get; set; }

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		[DataMember( Name = "n" ) ]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the picture.
		/// </summary>
		/// <value>The picture.</value>
		[DataMember( Name = "pic" ) ]
		public string Picture { get; set; }

		/// <summary>
		/// Gets or sets the clan identifier.
		/// </summary>
		/// <value>The clan identifier.</value>
		[DataMember( Name = "cid" ) ]
		public string ClanId { get; set; }

		/// <summary>
		/// Gets or sets the name of the clan.
		/// </summary>
		/// <value>The name of the clan.</value>
		[DataMember( Name = "cn" ) ]
		public string ClanName { get; set; }

		/// <summary>
		/// Gets or sets the clan picture.
		/// </summary>
		/// <value>The clan picture.</value>
		[DataMember( Name = "cp" ) ]
		public string ClanPicture { get; set; }

		/// <summary>
		/// Gets or sets the rater identifier.
		/// </summary>
		/// <value>The rater identifier.</value>
		[DataMember(Name = "rId")]
		public string RaterId { get; set; }

		/// <summary>
		/// Gets or sets the level of user.
		/// </summary>
		/// <value>The level.</value>
		[DataMember( Name = "lv" ) ]
		public int Level { get; set; }

		/// <summary>
		/// Gets or sets the rank.
		/// </summary>
		/// <value>The rank.</value>
		[DataMember( Name = "rnk" ) ]
		public int Rank { get; set; }

		/// <summary>
		/// Gets or sets the rated value.
		/// </summary>
		/// <value>The value.</value>
		[DataMember (Name = "v")]
		public long Value { get; set; }

		/// <summary>
		/// Gets or sets the sample count.
		/// </summary>
		/// <value>The sample count.</value>
		[DataMember( Name = "vc" ) ]
		public int SampleCount { get; set; }

		/// <summary>
		/// Gets or sets the count of wins.
		/// </summary>
		/// <value>The wins.</value>
		[DataMember( Name = "win" ) ]
		public int Wins { get; set; }

		/// <summary>
		/// Gets or sets the amount of defeats.
		/// </summary>
		/// <value>The defeats.</value>
		[DataMember( Name = "def" ) ]
		public int Defeats { get; set; }

		/// <summary>
		/// Gets or sets the last league.
		/// </summary>
		/// <value>The league.</value>
		[DataMember( Name = "lg" ) ]
		public string League { get; set; }

		/// <summary>
		/// Gets or sets the last season.
		/// </summary>
		/// <value>The season.</value>
		[DataMember( Name = "ss" ) ]
		public string Season { get; set; }
	}
}

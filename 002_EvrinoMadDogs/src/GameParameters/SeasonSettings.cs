namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.Linq;
	using System.Text;
	using System.Xml.Serialization;

	/// <summary>
	/// Immutable settings record. Every field is readonly and set once in the constructor, which is
	/// what allows the hash to be cached.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class SeasonSettings : Document, System.IEquatable<SeasonSettings>, System.IComparable, System.IComparable<SeasonSettings>
	{
		/// <summary>
		/// Computed once at construction from the readonly fields. Equals checks it first as a
		/// quick reject before comparing field by field.
		/// </summary>
		private readonly int hashCode;
		
		private readonly int _id;
		private readonly DocumentReference<League> _lowestLeague;
		private readonly TimeSpan _topLeagueRecalc;
		private readonly TimeSpan _topLeagueBattlePeriod;
		private readonly TimeSpan _ratingRecalc;
		private readonly int _requiredGangLevel;
		private readonly ReadOnlyList<Season> _seasons;

		/// <summary>
		/// Server: Unique ID
		/// </summary>
		public int Id
		{
			get { return this._id; }
		}
		
		/// <summary>
		/// Server: Lowest Top-15 league
		/// /global/evrino/league[]
		/// </summary>
		public League LowestLeague
		{
			get { return this._lowestLeague != null ? this._lowestLeague.Value : default(League); }
		}
		
		/// <summary>
		/// Server: Frequency of recalculation of Top-15 lists
		/// </summary>
		public TimeSpan TopLeagueRecalc
		{
			get { return this._topLeagueRecalc; }
		}
		
		/// <summary>
		/// Server: Time allotted for LBB battles, after this period Top-15 lists are recalculated based on battle results
		/// </summary>
		public TimeSpan TopLeagueBattlePeriod
		{
			get { return this._topLeagueBattlePeriod; }
		}
		
		/// <summary>
		/// Server: Frequency of recalculating players' league ratings
		/// </summary>
		public TimeSpan RatingRecalc
		{
			get { return this._ratingRecalc; }
		}
		
		/// <summary>
		/// Server: Minimum gang level allowing players to enter the leagues
		/// </summary>
		public int RequiredGangLevel
		{
			get { return this._requiredGangLevel; }
		}
		
		public ReadOnlyList<Season> Seasons
		{
			get { return this._seasons; }
		}
		
		public SeasonSettings(int id, DocumentReference<League> lowestLeague, TimeSpan topLeagueRecalc, TimeSpan topLeagueBattlePeriod, TimeSpan ratingRecalc, int requiredGangLevel, ReadOnlyList<Season> seasons)
		{
			this._id = id;
			this._lowestLeague = lowestLeague;
			this._topLeagueRecalc = topLeagueRecalc;
			this._topLeagueBattlePeriod = topLeagueBattlePeriod;
			this._ratingRecalc = ratingRecalc;
			this._requiredGangLevel = requiredGangLevel;
			this._seasons = seasons;
			// Apply reads _seasons.Count with no null check, so it relies on this call leaving the
			// field non-null.
			EmptyIfNull<Season>(ref this._seasons);
			
			// Keep this as the last step, so the hash covers every field, including the list as
			// left by EmptyIfNull.
			this.hashCode = this.ComputeHashCode();
		}
		
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new System.ArgumentNullException("gameData"); 
			if (languageId == null) throw new System.ArgumentNullException("languageId"); 
			this.SetLanguage(languageId);
			// A null reference is skipped, and LowestLeague then returns default(League).
			if (this._lowestLeague != null) {
				this._lowestLeague.Resolve(gameData.FindDocument);
			}
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new System.ArgumentNullException("languageId"); 
		}
		
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new System.ArgumentNullException("visitor"); 
			
			// The record itself is visited before its seasons. LowestLeague is a reference and is
			// not walked here.
			visitor.Visit(this);
			for (int index_seasons = 0; index_seasons < this._seasons.Count; index_seasons++) {
				this._seasons[index_seasons].Apply(visitor);
			}
		}
		
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		public bool Equals(SeasonSettings other)
		{
			return Equals((object)other);
		}
		
		/// <summary>
		/// Tests whether two objects are equal.
		/// </summary>
		public override bool Equals(object value)
		{
			if(!(value is SeasonSettings)) return false;
			else if((object)this == value) return true;
			else if(value == null) return false;
			else {
				var other_SeasonSettings = (SeasonSettings)value;
				return true
				&& this.GetHashCode() == other_SeasonSettings.GetHashCode()
				&& AreEquals<int>(this._id, other_SeasonSettings._id)
				&& AreEquals<DocumentReference<League>>(this._lowestLeague, other_SeasonSettings._lowestLeague)
				&& AreEquals<TimeSpan>(this._topLeagueRecalc, other_SeasonSettings._topLeagueRecalc)
				&& AreEquals<TimeSpan>(this._topLeagueBattlePeriod, other_SeasonSettings._topLeagueBattlePeriod)
				&& AreEquals<TimeSpan>(this._ratingRecalc, other_SeasonSettings._ratingRecalc)
				&& AreEquals<int>(this._requiredGangLevel, other_SeasonSettings._requiredGangLevel)
				&& AreEquals<Season>(this._seasons, other_SeasonSettings._seasons)
				;
			}
		}
		
		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			return this.hashCode;
		}
		
		int IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj as SeasonSettings);
		}
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		public int CompareTo(SeasonSettings other)
		{
			// A null sorts before this record. Through the IComparable overload, so does any
			// object that is not a SeasonSettings.
			if(other == null) return 1;
			// Orders by Id only, so two records with the same Id compare as 0 even when Equals is
			// false.
			return this.Id.CompareTo(other.Id);
		}
		
		/// <summary>
		/// Tests whether two objects are equal.
		/// </summary>
		public static bool operator == (SeasonSettings value1, SeasonSettings value2)
		{
			return object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Tests whether two objects are different.
		/// </summary>
		public static bool operator != (SeasonSettings value1, SeasonSettings value2)
		{
			return !object.Equals(value1, value2);
		}
		
		private int ComputeHashCode()
		{
			// The fields are summed, so swapping values between same-typed fields keeps the hash.
			// For example, TopLeagueRecalc 1h with RatingRecalc 2h hashes the same as 2h with 1h.
			// Equals still compares field by field.
			return 0
			+ this.GetType().Name.GetHashCode()
			+ GetHashCodeFor<int>(this._id)
			+ GetHashCodeFor<DocumentReference<League>>(this._lowestLeague)
			+ GetHashCodeFor<TimeSpan>(this._topLeagueRecalc)
			+ GetHashCodeFor<TimeSpan>(this._topLeagueBattlePeriod)
			+ GetHashCodeFor<TimeSpan>(this._ratingRecalc)
			+ GetHashCodeFor<int>(this._requiredGangLevel)
			+ GetHashCodeFor<Season>(this._seasons)
			;
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Lowest League: ").Append(this._lowestLeague).Append(", ");
			sb.Append("Top League Recalc: ").Append(this._topLeagueRecalc).Append(", ");
			sb.Append("Top League Battle Period: ").Append(this._topLeagueBattlePeriod).Append(", ");
			sb.Append("Rating Recalc: ").Append(this._ratingRecalc).Append(", ");
			sb.Append("Required Gang Level: ").Append(this._requiredGangLevel).Append(", ");
			sb.Append("Seasons: ").Append(this._seasons).Append(", ");
			// Drops the trailing ", " left after the last field.
			if(sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

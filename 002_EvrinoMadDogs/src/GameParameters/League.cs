namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.Linq;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// Defines the <see cref="League" /> class.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class League : Document, IEquatable<League>, IComparable, IComparable<League>
	{
		private readonly int hashCode;
		private readonly String _id;
		private readonly String _name;
		private readonly Int32 _minScore;
		private readonly Int32 _maxScore;
		private readonly Int32 _trimScore;
		private readonly Boolean _botEnabled;
		private readonly DocumentReference<ItemIconSet/*ItemIconSet*/> _rewardCaseIconSet;
		private readonly ReadOnlyList<CaseDropSlot> _caseRewards;
		private readonly LocalizedString _rewardCaseName;
		private readonly LocalizedString _uiName;
		private readonly Single _multiplayerRewardMultiplier;
		private readonly Single _matchmakerLowerCoefficient;
		private readonly Single _matchmakerUpperCoefficient;
		private readonly DocumentReference<CarTemplate/*CarTemplate*/> _matchmakerBotCar;
		
		/// <summary>
		/// Gets the value of the Id property.
		/// </summary>
		public String Id { get { return _id; } }
		
		/// <summary>
		/// Gets the value of the Name property.
		/// </summary>
		public String Name { get { return _name; } }
		
		/// <summary>
		/// Gets the value of the Min Score property.
		/// </summary>
		public Int32 MinScore { get { return _minScore; } }
		
		/// <summary>
		/// Gets the value of the Max Score property.
		/// </summary>
		public Int32 MaxScore { get { return _maxScore; } }
		
		/// <summary>
		/// Gets the value of the Trim Score property.
		/// </summary>
		public Int32 TrimScore { get { return _trimScore; } }
		
		/// <summary>
		/// Gets the value of the Bot Enabled property.
		/// </summary>
		public Boolean BotEnabled { get { return _botEnabled; } }
		
		/// <summary>
		/// Gets the value of the Reward Case Icon Set property.
		/// </summary>
		public ItemIconSet/*ItemIconSet*/ RewardCaseIconSet { get { return _rewardCaseIconSet != null ? _rewardCaseIconSet.Value : null; } }
		
		/// <summary>
		/// Gets the value of the Case Rewards property.
		/// </summary>
		public ReadOnlyList<CaseDropSlot> CaseRewards { get { return _caseRewards; } }
		
		/// <summary>
		/// Gets the value of the Reward Case Name property.
		/// </summary>
		public String RewardCaseName { get { return _rewardCaseName != null ? _rewardCaseName.Value : null; } }
		
		/// <summary>
		/// Gets the value of the Ui Name property.
		/// </summary>
		public String UiName { get { return _uiName != null ? _uiName.Value : null; } }
		
		/// <summary>
		/// Gets the value of the Multiplayer Reward Multiplier property.
		/// </summary>
		public Single MultiplayerRewardMultiplier { get { return _multiplayerRewardMultiplier; } }
		
		/// <summary>
		/// Gets the value of the Matchmaker Lower Coefficient property.
		/// </summary>
		public Single MatchmakerLowerCoefficient { get { return _matchmakerLowerCoefficient; } }
		
		/// <summary>
		/// Gets the value of the Matchmaker Upper Coefficient property.
		/// </summary>
		public Single MatchmakerUpperCoefficient { get { return _matchmakerUpperCoefficient; } }
		
		/// <summary>
		/// Gets the value of the Matchmaker Bot Car property.
		/// </summary>
		public CarTemplate/*CarTemplate*/ MatchmakerBotCar { get { return _matchmakerBotCar != null ? _matchmakerBotCar.Value : null; } }
		
		/// <summary>
		/// Defines the <see cref="Evrino.MadDogs.GameParameters.League" />.
		/// </summary>
		/// <param name="id">The id<see cref="String" />.</param>
		/// <param name="name">The name<see cref="String" />.</param>
		/// <param name="minScore">The minScore<see cref="Int32" />.</param>
		/// <param name="maxScore">The maxScore<see cref="Int32" />.</param>
		/// <param name="trimScore">The trimScore<see cref="Int32" />.</param>
		/// <param name="botEnabled">The botEnabled<see cref="Boolean" />.</param>
		/// <param name="rewardCaseIconSet">The rewardCaseIconSet<see cref="DocumentReference{ItemIconSet/*ItemIconSet*/}" />.</param>
		/// <param name="caseRewards">The caseRewards<see cref="ReadOnlyList{CaseDropSlot}" />.</param>
		/// <param name="rewardCaseName">The rewardCaseName<see cref="LocalizedString" />.</param>
		/// <param name="uiName">The uiName<see cref="LocalizedString" />.</param>
		/// <param name="multiplayerRewardMultiplier">The multiplayerRewardMultiplier<see cref="Single" />.</param>
		/// <param name="matchmakerLowerCoefficient">The matchmakerLowerCoefficient<see cref="Single" />.</param>
		/// <param name="matchmakerUpperCoefficient">The matchmakerUpperCoefficient<see cref="Single" />.</param>
		/// <param name="matchmakerBotCar">The matchmakerBotCar<see cref="DocumentReference{CarTemplate/*CarTemplate*/}" />.</param>
		public League(String id, String name, Int32 minScore, Int32 maxScore, Int32 trimScore, Boolean botEnabled, DocumentReference<ItemIconSet/*ItemIconSet*/> rewardCaseIconSet, ReadOnlyList<CaseDropSlot> caseRewards, LocalizedString rewardCaseName, LocalizedString uiName, Single multiplayerRewardMultiplier, Single matchmakerLowerCoefficient, Single matchmakerUpperCoefficient, DocumentReference<CarTemplate/*CarTemplate*/> matchmakerBotCar)
		{
			this._id = id;
			this._name = name;
			this._minScore = minScore;
			this._maxScore = maxScore;
			this._trimScore = trimScore;
			this._botEnabled = botEnabled;
			this._rewardCaseIconSet = rewardCaseIconSet;
			this._caseRewards = caseRewards;
			Document.EmptyIfNull(ref this._caseRewards);
			this._rewardCaseName = rewardCaseName;
			this._uiName = uiName;
			this._multiplayerRewardMultiplier = multiplayerRewardMultiplier;
			this._matchmakerLowerCoefficient = matchmakerLowerCoefficient;
			this._matchmakerUpperCoefficient = matchmakerUpperCoefficient;
			this._matchmakerBotCar = matchmakerBotCar;
			
			hashCode = ComputeHashCode();
		}
		
		#region Object overrides
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="bool" />.</returns>
		public bool Equals(League other)
		{
			return this.Equals((object)other);
		}
		
		/// <summary>
		/// Defines the <see cref="value" />.
		/// </summary>
		/// <returns>The <see cref="bool" />.</returns>
		public override bool Equals(object value)
		{
			if (!(value is League)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			
			var other = (League)value;
			return GetHashCode() == other.GetHashCode() && 
				Document.AreEquals(_id, other._id) && 
				Document.AreEquals(_name, other._name) && 
				Document.AreEquals(_minScore, other._minScore) && 
				Document.AreEquals(_maxScore, other._maxScore) && 
				Document.AreEquals(_trimScore, other._trimScore) && 
				Document.AreEquals(_botEnabled, other._botEnabled) && 
				Document.AreEquals(_rewardCaseIconSet, other._rewardCaseIconSet) && 
				Document.AreEquals(_caseRewards, other._caseRewards) && 
				Document.AreEquals(_rewardCaseName, other._rewardCaseName) && 
				Document.AreEquals(_uiName, other._uiName) && 
				Document.AreEquals(_multiplayerRewardMultiplier, other._multiplayerRewardMultiplier) && 
				Document.AreEquals(_matchmakerLowerCoefficient, other._matchmakerLowerCoefficient) && 
				Document.AreEquals(_matchmakerUpperCoefficient, other._matchmakerUpperCoefficient) && 
				Document.AreEquals(_matchmakerBotCar, other._matchmakerBotCar);
		}
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="int" />.</returns>
		public override int GetHashCode()
		{
			return hashCode;
		}

		int IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj as League);
		}

		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="int" />.</returns>
		public int CompareTo(League other)
		{
			if (other == null) return 1; // go below null
			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		
		/// <summary>
		/// Defines the <see cref="value1" />.
		/// </summary>
		/// <param name="value1">The value1<see cref="League" />.</param>
		/// <param name="value2">The value2<see cref="League" />.</param>
		/// <returns>The <see cref="bool" />.</returns>
		public static bool operator ==(League value1, League value2)
		{
			return Object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Defines the <see cref="value1" />.
		/// </summary>
		/// <param name="value1">The value1<see cref="League" />.</param>
		/// <param name="value2">The value2<see cref="League" />.</param>
		/// <returns>The <see cref="bool" />.</returns>
		public static bool operator !=(League value1, League value2)
		{
			return !Object.Equals(value1, value2);
		}

		private int ComputeHashCode()
		{
			return GetType().Name.GetHashCode() + 
				Document.GetHashCodeFor(_id) + 
				Document.GetHashCodeFor(_name) + 
				Document.GetHashCodeFor(_minScore) + 
				Document.GetHashCodeFor(_maxScore) + 
				Document.GetHashCodeFor(_trimScore) + 
				Document.GetHashCodeFor(_botEnabled) + 
				Document.GetHashCodeFor(_rewardCaseIconSet) + 
				Document.GetHashCodeFor(_caseRewards) + 
				Document.GetHashCodeFor(_rewardCaseName) + 
				Document.GetHashCodeFor(_uiName) + 
				Document.GetHashCodeFor(_multiplayerRewardMultiplier) + 
				Document.GetHashCodeFor(_matchmakerLowerCoefficient) + 
				Document.GetHashCodeFor(_matchmakerUpperCoefficient) + 
				Document.GetHashCodeFor(_matchmakerBotCar);
		}
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="string" />.</returns>
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder()
				.Append("Id: ").Append(_id).Append(", ")
				.Append("Name: ").Append(_name).Append(", ")
				.Append("Min Score: ").Append(_minScore).Append(", ")
				.Append("Max Score: ").Append(_maxScore).Append(", ")
				.Append("Trim Score: ").Append(_trimScore).Append(", ")
				.Append("Bot Enabled: ").Append(_botEnabled).Append(", ")
				.Append("Reward Case Icon Set: ").Append(_rewardCaseIconSet).Append(", ")
				.Append("Case Rewards: ").Append(_caseRewards).Append(", ")
				.Append("Reward Case Name: ").Append((string)_rewardCaseName).Append(", ")
				.Append("Ui Name: ").Append((string)_uiName).Append(", ")
				.Append("Multiplayer Reward Multiplier: ").Append(_multiplayerRewardMultiplier).Append(", ")
				.Append("Matchmaker Lower Coefficient: ").Append(_matchmakerLowerCoefficient).Append(", ")
				.Append("Matchmaker Upper Coefficient: ").Append(_matchmakerUpperCoefficient).Append(", ")
				.Append("Matchmaker Bot Car: ").Append(_matchmakerBotCar).Append(", ");
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
		#endregion
		
		#region Next/previous links
		
		/// <summary>
		/// Defines the <see cref="League" />.
		/// </summary>
		public League PossibleNextLeague;
		
		/// <summary>
		/// Defines the <see cref="League" />.
		/// </summary>
		public League PossiblePreviousLeague;

		/// <summary>
		/// Defines the <see cref="season" />.
		/// </summary>
		/// <param name="season">The season<see cref="Season" />.</param>
		/// <returns>The <see cref="League" />.</returns>
		public League FindNextLeagueForSeason(Season season)
		{
			if (this.PossibleNextLeague == null) return null;

			return season.Leagues.Contains(this.PossibleNextLeague)
				? this.PossibleNextLeague
				: this.PossibleNextLeague.FindNextLeagueForSeason(season);
		}

		/// <summary>
		/// Defines the <see cref="nextLeague" />.
		/// </summary>
		/// <param name="nextLeague">The nextLeague<see cref="League" />.</param>
		internal void SetNextLeague(League nextLeague)
		{
			if (nextLeague == null) throw new ArgumentNullException("nextLeague");
			if (this.PossibleNextLeague != null) throw new InvalidOperationException("PossibleNextLeague already set");
			
			this.PossibleNextLeague = nextLeague;
		}

		/// <summary>
		/// Defines the <see cref="prevLeague" />.
		/// </summary>
		/// <param name="prevLeague">The prevLeague<see cref="League" />.</param>
		internal void SetPreviousLeague(League prevLeague)
		{
			if (prevLeague == null) throw new ArgumentNullException("prevLeague");
			if (this.PossiblePreviousLeague != null) throw new InvalidOperationException("PossiblePreviousLeague already set");
			
			this.PossiblePreviousLeague = prevLeague;
		}
		
		#endregion
		
		#region Rest of the code
		
		protected internal override void Init(GameData gameData, String languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			
			SetLanguage(languageId);

			if (_rewardCaseIconSet != null)
			{
				_rewardCaseIconSet.Resolve(gameData.FindDocument);
			}
			if (_matchmakerBotCar != null)
			{
				_matchmakerBotCar.Resolve(gameData.FindDocument);
			}
		}
		
		protected internal override void SetLanguage(String languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");

			if (_rewardCaseName != null) _rewardCaseName.SetLanguage(languageId);
			if (_uiName != null) _uiName.SetLanguage(languageId);
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");

			visitor.Visit(this);

			for (var i = 0; i < _caseRewards.Count; ++ i)
			{
				_caseRewards[i].Apply(visitor);
			}
		}
		#endregion
	}
}

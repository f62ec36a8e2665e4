namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.Linq;
	using System.Text;

	using Evrino.MadDogs;
	using Evrino.MadDogs.GameParameters;

	#region Tournament

		[System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
		public sealed class Tournament : Document, IEquatable<Tournament>, IComparable, IComparable<Tournament>
		{
			private Func<int, TournamentReward> getRewardFn;
			private int? lastRewardedRank;

			private readonly int hashCode;
			private readonly string _id;
			private readonly string _name;
			private readonly DateTime _startDate;
			private readonly TimeSpan _startTime;
			private readonly DateTime _endDate;
			private readonly TimeSpan _endTime;
			private readonly TimeSpan _gamePhasePeriod;
			private readonly TimeSpan _haltPhasePeriod;
			private readonly ReadOnlyList<Restrictions> _gangLevelRanges;
			private readonly ReadOnlyList<TournamentReward> _rewards;
			private readonly TimeSpan _rewardExpirationAdditionalTime;
			private readonly DateTime _shopOpenDate;
			private readonly TimeSpan _shopOpenTime;
			private readonly DateTime _shopCloseDate;
			private readonly TimeSpan _shopCloseTime;
			private readonly bool _isPublished;

			public DateTime StartDateTime => StartDate.ToUniversalTime() + StartTime;
			public DateTime EndDateTime => EndDate.ToUniversalTime() + EndTime;

			public DateTime ShopOpenDateTime => ShopOpenDate.ToUniversalTime() + ShopOpenTime;
			public DateTime ShopCloseDateTime => ShopCloseDate.ToUniversalTime() + ShopCloseTime;

			public int LastRewardedRank => lastRewardedRank ?? (lastRewardedRank = Rewards.Count > 0 ? Rewards.Max(r => r.RankMax) : -1).Value;

			public bool InTimeRange(DateTime date) => date >= StartDateTime && date <= EndDateTime;
			public bool IsShopInTimeRange(DateTime date) => date >= ShopOpenDateTime && date <= ShopCloseDateTime;

			public TournamentReward GetReward(int rank)
			{
				if (rank > LastRewardedRank || Rewards.Count == 0)
				{
					return null;
				}

				if (getRewardFn == null)
				{
					getRewardFn = GetRewardInternal(0);
				}

				return getRewardFn(rank);
			}


			private Func<int, TournamentReward> GetRewardInternal(int rewardIndex)
			{
				var reward = Rewards[rewardIndex];
				var getNextReward = Rewards.Count > rewardIndex + 1 ? GetRewardInternal(rewardIndex + 1) : null;

				return rank =>
						rank >= reward.RankMin && rank <= reward.RankMax
								? reward
								: getNextReward?.Invoke(rank);
			}

			public void GetCurrentPhaseStatus(DateTime currentTime, out DateTime currentPhaseEndTime, out TournamentStatus currentPhaseStatus)
			{
				var tournamentCycle = GamePhasePeriod.Ticks + HaltPhasePeriod.Ticks;
				var timeFromStart = TimeSpan.FromTicks((currentTime - StartDateTime).Ticks % tournamentCycle);

				if (currentTime < StartDateTime)
				{
					currentPhaseStatus = TournamentStatus.Pending;
					currentPhaseEndTime = StartDateTime;
				}
				else if (currentTime >= EndDateTime)
				{
					currentPhaseEndTime = currentTime;
					currentPhaseStatus = TournamentStatus.Finished;
				}
				else
				{
					if (timeFromStart <= GamePhasePeriod)
					{
						currentPhaseStatus = TournamentStatus.Running;
						currentPhaseEndTime = currentTime - timeFromStart + GamePhasePeriod;
					}
					else
					{
						currentPhaseStatus = TournamentStatus.Halting;
						currentPhaseEndTime = currentTime - timeFromStart + GamePhasePeriod + HaltPhasePeriod;
					}

					if (currentPhaseEndTime > EndDateTime)
					{
						currentPhaseEndTime = EndDateTime;
					}
				}
			}

			public static void FindCurrentAndNextTournamentByTime(GameData gameData, DateTime currentTime, out Tournament currentTournamentSettings, out Tournament nextTournamentSettings)
			{
				if (gameData == null) throw new ArgumentNullException(nameof(gameData));

				currentTournamentSettings = null;
				nextTournamentSettings = null;

				foreach (var tournament in gameData.GetTournaments(false))
				{
					if (!tournament.IsPublished)
					{
						continue;
					}

					if (tournament.InTimeRange(currentTime))
					{
						currentTournamentSettings = tournament;
					}
					else if (tournament.StartDateTime > currentTime
							 && (nextTournamentSettings == null || nextTournamentSettings.StartDateTime > tournament.StartDateTime))
					{
						nextTournamentSettings = tournament;
					}
				}
			}

			public string Id => _id;
			public string Name => _name;
			public DateTime StartDate => _startDate;
			public TimeSpan StartTime => _startTime;
			public DateTime EndDate => _endDate;
			public TimeSpan EndTime => _endTime;
			public TimeSpan GamePhasePeriod => _gamePhasePeriod;
			public TimeSpan HaltPhasePeriod => _haltPhasePeriod;
			public ReadOnlyList<Restrictions> GangLevelRanges => _gangLevelRanges;
			public ReadOnlyList<TournamentReward> Rewards => _rewards;
			public TimeSpan RewardExpirationAdditionalTime => _rewardExpirationAdditionalTime;
			public DateTime ShopOpenDate => _shopOpenDate;
			public TimeSpan ShopOpenTime => _shopOpenTime;
			public DateTime ShopCloseDate => _shopCloseDate;
			public TimeSpan ShopCloseTime => _shopCloseTime;
			public bool IsPublished => _isPublished;

			public Tournament(string id, string name, DateTime startDate, TimeSpan startTime, DateTime endDate, TimeSpan endTime, TimeSpan gamePhasePeriod, TimeSpan haltPhasePeriod, ReadOnlyList<Restrictions> gangLevelRanges, ReadOnlyList<TournamentReward> rewards, TimeSpan rewardExpirationAdditionalTime, DateTime shopOpenDate, TimeSpan shopOpenTime, DateTime shopCloseDate, TimeSpan shopCloseTime, bool isPublished)
			{
				_id = id;
				_name = name;
				_startDate = startDate;
				_startTime = startTime;
				_endDate = endDate;
				_endTime = endTime;
				_gamePhasePeriod = gamePhasePeriod;
				_haltPhasePeriod = haltPhasePeriod;
				_gangLevelRanges = gangLevelRanges;
				EmptyIfNull(ref _gangLevelRanges);
				_rewards = rewards;
				EmptyIfNull(ref _rewards);
				_rewardExpirationAdditionalTime = rewardExpirationAdditionalTime;
				_shopOpenDate = shopOpenDate;
				_shopOpenTime = shopOpenTime;
				_shopCloseDate = shopCloseDate;
				_shopCloseTime = shopCloseTime;
				_isPublished = isPublished;
				hashCode = ComputeHashCode();
			}

			protected internal override void Init(GameData gameData, string languageId)
			{
				if (gameData == null) throw new ArgumentNullException(nameof(gameData));
				if (languageId == null) throw new ArgumentNullException(nameof(languageId));

				SetLanguage(languageId);
			}

			protected internal override void SetLanguage(string languageId)
			{
				if (languageId == null) throw new ArgumentNullException(nameof(languageId));
			}

			protected internal override void Apply(GameData.Visitor visitor)
			{
				if (visitor == null) throw new ArgumentNullException(nameof(visitor));

				visitor.Visit(this);

				for (var i = 0; i < _gangLevelRanges.Count; i++)
				{
					_gangLevelRanges[i].Apply(visitor);
				}

				for (var i = 0; i < _rewards.Count; i++)
				{
					_rewards[i].Apply(visitor);
				}
			}

			public bool Equals(Tournament other) => Equals((object)other);

			public override bool Equals(object value)
			{
				if (!(value is Tournament))
				{
					return false;
				}

				if (ReferenceEquals(this, value))
				{
					return true;
				}

				var other = (Tournament)value;

				return GetHashCode() == other.GetHashCode()
					   && AreEquals(_id, other._id)
					   && AreEquals(_name, other._name)
					   && AreEquals(_startDate, other._startDate)
					   && AreEquals(_startTime, other._startTime)
					   && AreEquals(_endDate, other._endDate)
					   && AreEquals(_endTime, other._endTime)
					   && AreEquals(_gamePhasePeriod, other._gamePhasePeriod)
					   && AreEquals(_haltPhasePeriod, other._haltPhasePeriod)
					   && AreEquals<Restrictions>(_gangLevelRanges, other._gangLevelRanges)
					   && AreEquals<TournamentReward>(_rewards, other._rewards)
					   && AreEquals(_rewardExpirationAdditionalTime, other._rewardExpirationAdditionalTime)
					   && AreEquals(_shopOpenDate, other._shopOpenDate)
					   && AreEquals(_shopOpenTime, other._shopOpenTime)
					   && AreEquals(_shopCloseDate, other._shopCloseDate)
					   && AreEquals(_shopCloseTime, other._shopCloseTime)
					   && AreEquals(_isPublished, other._isPublished);
			}

			public override int GetHashCode() => hashCode;

			int IComparable.CompareTo(object obj) => CompareTo(obj as Tournament);

			public int CompareTo(Tournament other) =>
					other == null ? 1 : string.Compare(Id, other.Id, StringComparison.Ordinal);

			public static bool operator ==(Tournament value1, Tournament value2) => Equals(value1, value2);

			public static bool operator !=(Tournament value1, Tournament value2) => !Equals(value1, value2);

			private int ComputeHashCode()
			{
				return GetType().Name.GetHashCode()
					   + GetHashCodeFor(_id)
					   + GetHashCodeFor(_name)
					   + GetHashCodeFor(_startDate)
					   + GetHashCodeFor(_startTime)
					   + GetHashCodeFor(_endDate)
					   + GetHashCodeFor(_endTime)
					   + GetHashCodeFor(_gamePhasePeriod)
					   + GetHashCodeFor(_haltPhasePeriod)
					   + GetHashCodeFor<Restrictions>(_gangLevelRanges)
					   + GetHashCodeFor<TournamentReward>(_rewards)
					   + GetHashCodeFor(_rewardExpirationAdditionalTime)
					   + GetHashCodeFor(_shopOpenDate)
					   + GetHashCodeFor(_shopOpenTime)
					   + GetHashCodeFor(_shopCloseDate)
					   + GetHashCodeFor(_shopCloseTime)
					   + GetHashCodeFor(_isPublished);
			}

			public override string ToString()
			{
				return new StringBuilder()
						.Append("Id: ").Append(_id)
						.Append(", Name: ").Append(_name)
						.Append(", Start Date: ").Append((object)_startDate)
						.Append(", Start Time: ").Append((object)_startTime)
						.Append(", End Date: ").Append((object)_endDate)
						.Append(", End Time: ").Append((object)_endTime)
						.Append(", Game Phase Period: ").Append((object)_gamePhasePeriod)
						.Append(", Halt Phase Period: ").Append((object)_haltPhasePeriod)
						.Append(", Gang Level Ranges: ").Append((object)_gangLevelRanges)
						.Append(", Rewards: ").Append((object)_rewards)
						.Append(", Reward Expiration Additional Time: ").Append((object)_rewardExpirationAdditionalTime)
						.Append(", Shop Open Date: ").Append((object)_shopOpenDate)
						.Append(", Shop Open Time: ").Append((object)_shopOpenTime)
						.Append(", Shop Close Date: ").Append((object)_shopCloseDate)
						.Append(", Shop Close Time: ").Append((object)_shopCloseTime)
						.Append(", Is Published: ").Append(_isPublished)
						.ToString();
			}
		}

	#endregion
}

namespace Evrino.MadDogs.GameParameters
{
	using System;
	using Evrino.MadDogs;
	using Evrino.MadDogs.GameParameters;
	using System.Text;
	using System.Xml.Serialization;

	#region Subscription

		[System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
		public sealed class Subscription : Document, IEquatable<Subscription>, IComparable, IComparable<Subscription>
		{
			private readonly int hashCode;
			private readonly string _id;
			private readonly bool _isActual;
			private readonly bool _isTrial;
			private readonly InAppPurchase _inAppPurchase;
			private readonly InAppPurchase _annualInAppPurchase;
			private readonly TimeSpan _duration;
			private readonly TimeSpan _rewardGenerationTimeOfDay;
			private readonly int _goldRewardAmount;
			private readonly ReadOnlyList<Reward> _fixReward;
			private readonly int _randomRewardQuantity;
			private readonly ReadOnlyList<Reward> _randomReward;
			private readonly float _experienceMultiplier;
			private readonly float _scoreMultiplier;
			private readonly float _moneyMultiplier;
			private readonly float _raidTimeMultiplier;
			private readonly ReadOnlyList<SubscriptionBenefits> _benefits;

			public bool IsSubscription(InAppPurchase purchase) =>
					purchase != null && (InAppPurchase == purchase || AnnualInAppPurchase == purchase);

			public TimeSpan GetDuration(InAppPurchase purchase)
			{
				if (purchase == null)
					return TimeSpan.Zero;

				if (InAppPurchase == purchase)
					return Duration;

				if (AnnualInAppPurchase == purchase)
					return TimeSpan.FromDays(365);

				return TimeSpan.Zero;
			}

			public string Id => _id;
			public bool IsActual => _isActual;
			public bool IsTrial => _isTrial;
			public InAppPurchase InAppPurchase => _inAppPurchase;
			public InAppPurchase AnnualInAppPurchase => _annualInAppPurchase;
			public TimeSpan Duration => _duration;
			public TimeSpan RewardGenerationTimeOfDay => _rewardGenerationTimeOfDay;
			public int GoldRewardAmount => _goldRewardAmount;
			public ReadOnlyList<Reward> FixReward => _fixReward;
			public int RandomRewardQuantity => _randomRewardQuantity;
			public ReadOnlyList<Reward> RandomReward => _randomReward;
			public float ExperienceMultiplier => _experienceMultiplier;
			public float ScoreMultiplier => _scoreMultiplier;
			public float MoneyMultiplier => _moneyMultiplier;
			public float RaidTimeMultiplier => _raidTimeMultiplier;
			public ReadOnlyList<SubscriptionBenefits> Benefits => _benefits;

			public Subscription(string id, bool isActual, bool isTrial, InAppPurchase inAppPurchase, InAppPurchase annualInAppPurchase, TimeSpan duration, TimeSpan rewardGenerationTimeOfDay, int goldRewardAmount, ReadOnlyList<Reward> fixReward, int randomRewardQuantity, ReadOnlyList<Reward> randomReward, float experienceMultiplier, float scoreMultiplier, float moneyMultiplier, float raidTimeMultiplier, ReadOnlyList<SubscriptionBenefits> benefits)
			{
				_id = id;
				_isActual = isActual;
				_isTrial = isTrial;
				_inAppPurchase = inAppPurchase;
				_annualInAppPurchase = annualInAppPurchase;
				_duration = duration;
				_rewardGenerationTimeOfDay = rewardGenerationTimeOfDay;
				_goldRewardAmount = goldRewardAmount;
				_fixReward = fixReward;
				EmptyIfNull(ref _fixReward);
				_randomRewardQuantity = randomRewardQuantity;
				_randomReward = randomReward;
				EmptyIfNull(ref _randomReward);
				_experienceMultiplier = experienceMultiplier;
				_scoreMultiplier = scoreMultiplier;
				_moneyMultiplier = moneyMultiplier;
				_raidTimeMultiplier = raidTimeMultiplier;
				_benefits = benefits;
				EmptyIfNull(ref _benefits);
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

				if (_inAppPurchase != null)
				{
					_inAppPurchase.Apply(visitor);
				}

				if (_annualInAppPurchase != null)
				{
					_annualInAppPurchase.Apply(visitor);
				}

				for (var i = 0; i < _fixReward.Count; i++)
				{
					_fixReward[i].Apply(visitor);
				}

				for (var i = 0; i < _randomReward.Count; i++)
				{
					_randomReward[i].Apply(visitor);
				}

				for (var i = 0; i < _benefits.Count; i++)
				{
					_benefits[i].Apply(visitor);
				}
			}

			public bool Equals(Subscription other) => Equals((object)other);

			public override bool Equals(object value)
			{
				if (!(value is Subscription))
				{
					return false;
				}

				if (ReferenceEquals(this, value))
				{
					return true;
				}

				var other = (Subscription)value;

				return GetHashCode() == other.GetHashCode()
					   && AreEquals(_id, other._id)
					   && AreEquals(_isActual, other._isActual)
					   && AreEquals(_isTrial, other._isTrial)
					   && AreEquals(_inAppPurchase, other._inAppPurchase)
					   && AreEquals(_annualInAppPurchase, other._annualInAppPurchase)
					   && AreEquals(_duration, other._duration)
					   && AreEquals(_rewardGenerationTimeOfDay, other._rewardGenerationTimeOfDay)
					   && AreEquals(_goldRewardAmount, other._goldRewardAmount)
					   && AreEquals<Reward>(_fixReward, other._fixReward)
					   && AreEquals(_randomRewardQuantity, other._randomRewardQuantity)
					   && AreEquals<Reward>(_randomReward, other._randomReward)
					   && AreEquals(_experienceMultiplier, other._experienceMultiplier)
					   && AreEquals(_scoreMultiplier, other._scoreMultiplier)
					   && AreEquals(_moneyMultiplier, other._moneyMultiplier)
					   && AreEquals(_raidTimeMultiplier, other._raidTimeMultiplier)
					   && AreEquals<SubscriptionBenefits>(_benefits, other._benefits);
			}

			public override int GetHashCode() => hashCode;

			int IComparable.CompareTo(object obj) => CompareTo(obj as Subscription);

			public int CompareTo(Subscription other) =>
					other == null ? 1 : string.Compare(Id, other.Id, StringComparison.Ordinal);

			public static bool operator ==(Subscription value1, Subscription value2) => Equals(value1, value2);

			public static bool operator !=(Subscription value1, Subscription value2) => !Equals(value1, value2);

			private int ComputeHashCode()
			{
				return GetType().Name.GetHashCode()
					   + GetHashCodeFor(_id)
					   + GetHashCodeFor(_isActual)
					   + GetHashCodeFor(_isTrial)
					   + GetHashCodeFor(_inAppPurchase)
					   + GetHashCodeFor(_annualInAppPurchase)
					   + GetHashCodeFor(_duration)
					   + GetHashCodeFor(_rewardGenerationTimeOfDay)
					   + GetHashCodeFor(_goldRewardAmount)
					   + GetHashCodeFor<Reward>(_fixReward)
					   + GetHashCodeFor(_randomRewardQuantity)
					   + GetHashCodeFor<Reward>(_randomReward)
					   + GetHashCodeFor(_experienceMultiplier)
					   + GetHashCodeFor(_scoreMultiplier)
					   + GetHashCodeFor(_moneyMultiplier)
					   + GetHashCodeFor(_raidTimeMultiplier)
					   + GetHashCodeFor<SubscriptionBenefits>(_benefits);
			}

			public override string ToString()
			{
				return new StringBuilder()
						.Append("Id: ").Append(_id)
						.Append(", Is Actual: ").Append(_isActual)
						.Append(", Is Trial: ").Append(_isTrial)
						.Append(", In App Purchase: ").Append((object)_inAppPurchase)
						.Append(", Annual In App Purchase: ").Append((object)_annualInAppPurchase)
						.Append(", Duration: ").Append((object)_duration)
						.Append(", Reward Generation Time Of Day: ").Append((object)_rewardGenerationTimeOfDay)
						.Append(", Gold Reward Amount: ").Append(_goldRewardAmount)
						.Append(", Fix Reward: ").Append((object)_fixReward)
						.Append(", Random Reward Quantity: ").Append(_randomRewardQuantity)
						.Append(", Random Reward: ").Append((object)_randomReward)
						.Append(", Experience Multiplier: ").Append(_experienceMultiplier)
						.Append(", Score Multiplier: ").Append(_scoreMultiplier)
						.Append(", Money Multiplier: ").Append(_moneyMultiplier)
						.Append(", Raid Time Multiplier: ").Append(_raidTimeMultiplier)
						.Append(", Benefits: ").Append((object)_benefits)
						.ToString();
			}
		}


	#endregion
}

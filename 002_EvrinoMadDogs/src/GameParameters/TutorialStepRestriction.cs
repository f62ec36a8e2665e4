namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;


	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class TutorialStepRestriction : Document, IEquatable<TutorialStepRestriction>, IComparable, IComparable<TutorialStepRestriction>
	{
		private readonly int hashCode;
		private readonly string _id;
		private readonly DocumentReference<PlaycardTemplate> _playcardRestriction;
		private readonly int? _maxLevel;
		private readonly DocumentReference<PlaycardEquipment> _dontHaveEquipment;
		private readonly bool? _isForseSkip;
		private readonly DocumentReference<PlaycardEquipment> _dontHaveRaidWithEquipment;
		private readonly DocumentReference<PlaycardEquipment> _equipmentProcessFinished;
		private readonly DocumentReference<CampaignMission> _campaignMissionFinished;
		private readonly bool? _canCollectRewardForRaid;
		private readonly bool? _canBoostTrain;
		private readonly bool? _canCollectQuestReward;
		private readonly bool? _canRollCasino;
		private readonly DocumentReference<CampaignMission> _campaignMissionRewarded;
		private readonly int? _energyMax;
		private readonly bool? _canBoostEquipment;

		public string Id
		{
			get { return _id; }
		}
		
		public PlaycardTemplate PlaycardRestriction
		{
			get { return _playcardRestriction != null ? _playcardRestriction.Value : null; }
		}
		
		public int? MaxLevel
		{
			get { return _maxLevel; }
		}
		
		public PlaycardEquipment DontHaveEquipment
		{
			get { return _dontHaveEquipment != null ? _dontHaveEquipment.Value : null; }
		}
		
		public bool? IsForseSkip
		{
			get { return _isForseSkip; }
		}
		
		public PlaycardEquipment DontHaveRaidWithEquipment
		{
			get { return _dontHaveRaidWithEquipment != null ? _dontHaveRaidWithEquipment.Value : null; }
		}
		
		public PlaycardEquipment EquipmentProcessFinished
		{
			get { return _equipmentProcessFinished != null ? _equipmentProcessFinished.Value : null; }
		}
		
		public CampaignMission CampaignMissionFinished
		{
			get { return _campaignMissionFinished != null ? _campaignMissionFinished.Value : null; }
		}
		
		public bool? CanCollectRewardForRaid
		{
			get { return _canCollectRewardForRaid; }
		}
		
		public bool? CanBoostTrain
		{
			get { return _canBoostTrain; }
		}
		
		public bool? CanCollectQuestReward
		{
			get { return _canCollectQuestReward; }
		}
		
		public bool? CanRollCasino
		{
			get { return _canRollCasino; }
		}
		
		public CampaignMission CampaignMissionRewarded
		{
			get { return _campaignMissionRewarded != null ? _campaignMissionRewarded.Value : null; }
		}
		
		public int? EnergyMax
		{
			get { return _energyMax; }
		}
		
		public bool? CanBoostEquipment
		{
			get { return _canBoostEquipment; }
		}

		public TutorialStepRestriction (string id, DocumentReference<PlaycardTemplate> playcardRestriction, int? maxLevel, DocumentReference<PlaycardEquipment> dontHaveEquipment, bool? isForseSkip, DocumentReference<PlaycardEquipment> dontHaveRaidWithEquipment, DocumentReference<PlaycardEquipment> equipmentProcessFinished, DocumentReference<CampaignMission> campaignMissionFinished, bool? canCollectRewardForRaid, bool? canBoostTrain, bool? canCollectQuestReward, bool? canRollCasino, DocumentReference<CampaignMission> campaignMissionRewarded, int? energyMax, bool? canBoostEquipment)
		{
			this._id = id;
			this._playcardRestriction = playcardRestriction;
			this._maxLevel = maxLevel;
			this._dontHaveEquipment = dontHaveEquipment;
			this._isForseSkip = isForseSkip;
			this._dontHaveRaidWithEquipment = dontHaveRaidWithEquipment;
			this._equipmentProcessFinished = equipmentProcessFinished;
			this._campaignMissionFinished = campaignMissionFinished;
			this._canCollectRewardForRaid = canCollectRewardForRaid;
			this._canBoostTrain = canBoostTrain;
			this._canCollectQuestReward = canCollectQuestReward;
			this._canRollCasino = canRollCasino;
			this._campaignMissionRewarded = campaignMissionRewarded;
			this._energyMax = energyMax;
			this._canBoostEquipment = canBoostEquipment;
			this.hashCode = this.ComputeHashCode();
		}
		
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			SetLanguage(languageId);
			if (_playcardRestriction != null)
			{
				_playcardRestriction.Resolve(gameData.FindDocument);
			}
			if (_dontHaveEquipment != null)
			{
				_dontHaveEquipment.Resolve(gameData.FindDocument);
			}
			if (_dontHaveRaidWithEquipment != null)
			{
				_dontHaveRaidWithEquipment.Resolve(gameData.FindDocument);
			}
			if (_equipmentProcessFinished != null)
			{
				_equipmentProcessFinished.Resolve(gameData.FindDocument);
			}
			if (_campaignMissionFinished != null)
			{
				_campaignMissionFinished.Resolve(gameData.FindDocument);
			}
			if (_campaignMissionRewarded != null)
			{
				_campaignMissionRewarded.Resolve(gameData.FindDocument);
			}
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		public bool Equals(TutorialStepRestriction other)
		{
			return Equals((object)other);
		}
		
		public override bool Equals(object value)
		{
			var that = value as TutorialStepRestriction;
			if (that == null) return false;
			if (object.ReferenceEquals(this, that)) return true;
			if (value == null) return false;
			
			return
				this.GetHashCode() == that.GetHashCode() &&
				Document.AreEquals(this._id, that._id) &&
				Document.AreEquals(this._playcardRestriction, that._playcardRestriction) &&
				Document.AreEquals(this._maxLevel, that._maxLevel) &&
				Document.AreEquals(this._dontHaveEquipment, that._dontHaveEquipment) &&
				Document.AreEquals(this._isForseSkip, that._isForseSkip) &&
				Document.AreEquals(this._dontHaveRaidWithEquipment, that._dontHaveRaidWithEquipment) &&
				Document.AreEquals(this._equipmentProcessFinished, that._equipmentProcessFinished) &&
				Document.AreEquals(this._campaignMissionFinished, that._campaignMissionFinished) &&
				Document.AreEquals(this._canCollectRewardForRaid, that._canCollectRewardForRaid) &&
				Document.AreEquals(this._canBoostTrain, that._canBoostTrain) &&
				Document.AreEquals(this._canCollectQuestReward, that._canCollectQuestReward) &&
				Document.AreEquals(this._canRollCasino, that._canRollCasino) &&
				Document.AreEquals(this._campaignMissionRewarded, that._campaignMissionRewarded) &&
				Document.AreEquals(this._energyMax, that._energyMax) &&
				Document.AreEquals(this._canBoostEquipment, that._canBoostEquipment);
		}
			
		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj) { return this.CompareTo(obj as TutorialStepRestriction); }
		public int CompareTo(TutorialStepRestriction other)
		{
			if (other == null) return +1;
			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		
		public static bool operator ==(TutorialStepRestriction value1, TutorialStepRestriction value2) { return object.Equals(value1, value2); }
		public static bool operator !=(TutorialStepRestriction value1, TutorialStepRestriction value2) { return !object.Equals(value1, value2); }
		
		private int ComputeHashCode()
		{
			return
				this.GetType().Name.GetHashCode() +
				Document.GetHashCodeFor(_id) +
				Document.GetHashCodeFor(_playcardRestriction) +
				Document.GetHashCodeFor(_maxLevel) +
				Document.GetHashCodeFor(_dontHaveEquipment) +
				Document.GetHashCodeFor(_isForseSkip) +
				Document.GetHashCodeFor(_dontHaveRaidWithEquipment) +
				Document.GetHashCodeFor(_equipmentProcessFinished) +
				Document.GetHashCodeFor(_campaignMissionFinished) +
				Document.GetHashCodeFor(_canCollectRewardForRaid) +
				Document.GetHashCodeFor(_canBoostTrain) +
				Document.GetHashCodeFor(_canCollectQuestReward) +
				Document.GetHashCodeFor(_canRollCasino) +
				Document.GetHashCodeFor(_campaignMissionRewarded) +
				Document.GetHashCodeFor(_energyMax) +
				Document.GetHashCodeFor(_canBoostEquipment);
		}
		
		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append("Id: ").Append(_id).Append(", ");
			builder.Append("Playcard Restriction: ").Append(_playcardRestriction).Append(", ");
			builder.Append("Max Level: ").Append(_maxLevel).Append(", ");
			builder.Append("Dont Have Equipment: ").Append(_dontHaveEquipment).Append(", ");
			builder.Append("Is Forse Skip: ").Append(_isForseSkip).Append(", ");
			builder.Append("Dont Have Raid With Equipment: ").Append(_dontHaveRaidWithEquipment).Append(", ");
			builder.Append("Equipment Process Finished: ").Append(_equipmentProcessFinished).Append(", ");
			builder.Append("Campaign Mission Finished: ").Append(_campaignMissionFinished).Append(", ");
			builder.Append("Can Collect Reward For Raid: ").Append(_canCollectRewardForRaid).Append(", ");
			builder.Append("Can Boost Train: ").Append(_canBoostTrain).Append(", ");
			builder.Append("Can Collect Quest Reward: ").Append(_canCollectQuestReward).Append(", ");
			builder.Append("Can Roll Casino: ").Append(_canRollCasino).Append(", ");
			builder.Append("Campaign Mission Rewarded: ").Append(_campaignMissionRewarded).Append(", ");
			builder.Append("Energy Max: ").Append(_energyMax).Append(", ");
			builder.Append("Can Boost Equipment: ").Append(_canBoostEquipment).Append(", ");
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
	}
}

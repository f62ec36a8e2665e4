using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.CodeDom.Compiler;
using GameDevWare.Dynamic.Expressions;

using TimeSpan = System.TimeSpan;

namespace Evrino.MadDogs.GameParameters
{
[GeneratedCode("devenv.exe","0.0.0.0")]
public sealed class BattleSettings : Document, IEquatable<BattleSettings>, IComparable, IComparable<BattleSettings>
{	
	private readonly int hashCode;
	private readonly int _id;
	private readonly ReadOnlyList<DocumentReference<AbilityTemplate> > _commonAbilities;
	private ReadOnlyList<AbilityTemplate> _commonAbilities_Dereferenced;
	private readonly ReadOnlyList<DocumentReference<AbilityTemplate> > _attackAbilities;
	private ReadOnlyList<AbilityTemplate> _attackAbilities_Dereferenced;
	private readonly ReadOnlyList<DocumentReference<AbilityTemplate> > _ovewatchAbilities;
	private ReadOnlyList<AbilityTemplate> _ovewatchAbilities_Dereferenced;
	private readonly ReadOnlyList<DocumentReference<AbilityTemplate> > _lastWordAbilities;
	private ReadOnlyList<AbilityTemplate> _lastWordAbilities_Dereferenced;
	private readonly TimeSpan _turnTime;
	private readonly int _skippedTurnsBeforeReducedTimer;
	private readonly TimeSpan _disconnectedTurnTime;
	private readonly int _skippedTurnsBeforeSurrender;
	private readonly float _firstTurnSpeedMultiplier;
	private readonly float _criticalStrikeDamageMultiplier;
	private readonly BattleSettingsScoreFormulaExpression _scoreFormula;
	private readonly BattleSettingsScoreLossFormulaPvPExpression _scoreLossFormulaPvP;
	private readonly BattleSettingsScoreGainFormulaPvPExpression _scoreGainFormulaPvP;
	private readonly ReadOnlyList<ItemWithQuantity> _multiplayerMatchRewards;
	private readonly BattleSettingsMultiplayerMoneyRewardFormulaExpression _multiplayerMoneyRewardFormula;
	private readonly ItemWithQuantity _multiplayerMatchBonusReward;
	private readonly BattleSettingsPlaycardExperienceFormulaExpression _playcardExperienceFormula;
	private readonly float _thresholdRatioHpForPvp;
	private readonly TimeSpan _oneHpRecoveryTimer;
	private readonly DocumentReference<WeaponTemplate> _defaultMeleeWeapon;
	private readonly ItemWithQuantity _advertisingRewardForMission;
	
	#region Properties
	
	public int Id
	{
		get
		{
			return this._id;
		}
	}
	public ReadOnlyList<AbilityTemplate> CommonAbilities
	{
		get
		{
			return DereferenceCollection(this._commonAbilities, ref this._commonAbilities_Dereferenced);
		}
	}
	public ReadOnlyList<AbilityTemplate> AttackAbilities
	{
		get
		{
			return DereferenceCollection(this._attackAbilities, ref this._attackAbilities_Dereferenced);
		}
	}
	public ReadOnlyList<AbilityTemplate> OvewatchAbilities
	{
		get
		{
			return DereferenceCollection(this._ovewatchAbilities, ref this._ovewatchAbilities_Dereferenced);
		}
	}
	public ReadOnlyList<AbilityTemplate> LastWordAbilities
	{
		get
		{
			return DereferenceCollection(this._lastWordAbilities, ref this._lastWordAbilities_Dereferenced);
		}
	}
	public TimeSpan TurnTime
	{
		get
		{
			return this._turnTime;
		}
	}
	public int SkippedTurnsBeforeReducedTimer
	{
		get
		{
			return this._skippedTurnsBeforeReducedTimer;
		}
	}
	public TimeSpan DisconnectedTurnTime
	{
		get
		{
			return this._disconnectedTurnTime;
		}
	}
	public int SkippedTurnsBeforeSurrender
	{
		get
		{
			return this._skippedTurnsBeforeSurrender;
		}
	}
	public float FirstTurnSpeedMultiplier
	{
		get
		{
			return this._firstTurnSpeedMultiplier;
		}
	}
	public float CriticalStrikeDamageMultiplier
	{
		get
		{
			return this._criticalStrikeDamageMultiplier;
		}
	}
	public BattleSettingsScoreFormulaExpression ScoreFormula
	{
		get
		{
			return this._scoreFormula;
		}
	}
	public BattleSettingsScoreLossFormulaPvPExpression ScoreLossFormulaPvP
	{
		get
		{
			return this._scoreLossFormulaPvP;
		}
	}
	public BattleSettingsScoreGainFormulaPvPExpression ScoreGainFormulaPvP
	{
		get
		{
			return this._scoreGainFormulaPvP;
		}
	}
	public ReadOnlyList<ItemWithQuantity> MultiplayerMatchRewards
	{
		get
		{
			return this._multiplayerMatchRewards;
		}
	}
	public BattleSettingsMultiplayerMoneyRewardFormulaExpression MultiplayerMoneyRewardFormula
	{
		get
		{
			return this._multiplayerMoneyRewardFormula;
		}
	}
	public ItemWithQuantity MultiplayerMatchBonusReward
	{
		get
		{
			return this._multiplayerMatchBonusReward;
		}
	}
	public BattleSettingsPlaycardExperienceFormulaExpression PlaycardExperienceFormula
	{
		get
		{
			return this._playcardExperienceFormula;
		}
	}
	public float ThresholdRatioHpForPvp
	{
		get
		{
			return this._thresholdRatioHpForPvp;
		}
	}
	public TimeSpan OneHpRecoveryTimer
	{
		get
		{
			return this._oneHpRecoveryTimer;
		}
	}
	/// <summary>
	/// The melee weapon of a unit that has none of its own.
	/// </summary>
	public WeaponTemplate DefaultMeleeWeapon { get { return this._defaultMeleeWeapon != null ? this._defaultMeleeWeapon.Value : null; } }
	/// <summary>
	/// The reward for watching an advertisement after a mission.
	/// </summary>
	public ItemWithQuantity AdvertisingRewardForMission { get { return this._advertisingRewardForMission; } }
	#endregion
	
	#region Constructors
	
	public BattleSettings(int id, ReadOnlyList<DocumentReference<AbilityTemplate> > commonAbilities, ReadOnlyList<DocumentReference<AbilityTemplate> > attackAbilities, ReadOnlyList<DocumentReference<AbilityTemplate> > ovewatchAbilities, ReadOnlyList<DocumentReference<AbilityTemplate> > lastWordAbilities, TimeSpan turnTime, int skippedTurnsBeforeReducedTimer, TimeSpan disconnectedTurnTime, int skippedTurnsBeforeSurrender, float firstTurnSpeedMultiplier, float criticalStrikeDamageMultiplier, Dictionary<string, object> scoreFormula, Dictionary<string, object> scoreLossFormulaPvP, Dictionary<string, object> scoreGainFormulaPvP, ReadOnlyList<ItemWithQuantity> multiplayerMatchRewards, Dictionary<string, object> multiplayerMoneyRewardFormula, ItemWithQuantity multiplayerMatchBonusReward, Dictionary<string, object> playcardExperienceFormula, float thresholdRatioHpForPvp, TimeSpan oneHpRecoveryTimer, DocumentReference<WeaponTemplate> defaultMeleeWeapon, ItemWithQuantity advertisingRewardForMission)
	{
		this._id = id;
		this._commonAbilities = commonAbilities;
		EmptyIfNull(ref this._commonAbilities);
		this._attackAbilities = attackAbilities;
		EmptyIfNull(ref this._attackAbilities);
		this._ovewatchAbilities = ovewatchAbilities;
		EmptyIfNull(ref this._ovewatchAbilities);
		this._lastWordAbilities = lastWordAbilities;
		EmptyIfNull(ref this._lastWordAbilities);
		this._turnTime = turnTime;
		this._skippedTurnsBeforeReducedTimer = skippedTurnsBeforeReducedTimer;
		this._disconnectedTurnTime = disconnectedTurnTime;
		this._skippedTurnsBeforeSurrender = skippedTurnsBeforeSurrender;
		this._firstTurnSpeedMultiplier = firstTurnSpeedMultiplier;
		this._criticalStrikeDamageMultiplier = criticalStrikeDamageMultiplier;
		this._scoreFormula = CreateFormula(scoreFormula, n => new BattleSettingsScoreFormulaExpression(n), nameof(BattleSettings), nameof(ScoreFormula), this._id);
		this._scoreLossFormulaPvP = CreateFormula(scoreLossFormulaPvP, n => new BattleSettingsScoreLossFormulaPvPExpression(n), nameof(BattleSettings), nameof(ScoreLossFormulaPvP), this._id);
		this._scoreGainFormulaPvP = CreateFormula(scoreGainFormulaPvP, n => new BattleSettingsScoreGainFormulaPvPExpression(n), nameof(BattleSettings), nameof(ScoreGainFormulaPvP), this._id);
		this._multiplayerMatchRewards = multiplayerMatchRewards;
		EmptyIfNull(ref this._multiplayerMatchRewards);
		this._multiplayerMoneyRewardFormula = CreateFormula(multiplayerMoneyRewardFormula, n => new BattleSettingsMultiplayerMoneyRewardFormulaExpression(n), nameof(BattleSettings), nameof(MultiplayerMoneyRewardFormula), this._id);
		this._multiplayerMatchBonusReward = multiplayerMatchBonusReward;
		this._playcardExperienceFormula = CreateFormula(playcardExperienceFormula, n => new BattleSettingsPlaycardExperienceFormulaExpression(n), nameof(BattleSettings), nameof(PlaycardExperienceFormula), this._id);
		this._thresholdRatioHpForPvp = thresholdRatioHpForPvp;
		this._oneHpRecoveryTimer = oneHpRecoveryTimer;
		this._defaultMeleeWeapon = defaultMeleeWeapon;
		this._advertisingRewardForMission = advertisingRewardForMission;
		this.hashCode = ComputeHashCode();
	}
	
	#endregion
	
	#region Methods
	
	protected internal override void Init(GameData gameData, string languageId)
	{
		if (gameData == null) throw new ArgumentNullException("gameData");
		if (languageId == null) throw new ArgumentNullException(nameof(languageId));
		this.SetLanguage(languageId);
		
		if (this._defaultMeleeWeapon != null) this._defaultMeleeWeapon.Resolve(gameData.FindDocument);
		foreach(var commonAbility in this._commonAbilities)
		{
			commonAbility.Resolve(gameData.FindDocument);
		}
		foreach(var attackAbility in this._attackAbilities)
		{
			attackAbility.Resolve(gameData.FindDocument);
		}
		foreach(var ovewatchAbility in this._ovewatchAbilities)
		{
			ovewatchAbility.Resolve(gameData.FindDocument);
		}
		foreach(var lastWordAbility in this._lastWordAbilities)
		{
			lastWordAbility.Resolve(gameData.FindDocument);
		}
		
		if (this._scoreFormula != null)
		{
			this._scoreFormula.Context.@this = this;
		}
		if (this._scoreLossFormulaPvP != null)
		{
			this._scoreLossFormulaPvP.Context.@this = this;
		}
		if (this._scoreGainFormulaPvP != null)
		{
			this._scoreGainFormulaPvP.Context.@this = this;
		}
		if (this._multiplayerMoneyRewardFormula != null)
		{
			this._multiplayerMoneyRewardFormula.Context.@this = this;
		}
		if (this._playcardExperienceFormula != null)
		{
			this._playcardExperienceFormula.Context.@this = this;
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
		
		for(var i = 0; i < this._multiplayerMatchRewards.Count; i++)
		{
			this._multiplayerMatchRewards[i].Apply(visitor);
		}
		if (this._multiplayerMatchBonusReward != null)
		{
			this._multiplayerMatchBonusReward.Apply(visitor);
		}
		if (this._advertisingRewardForMission != null)
		{
			this._advertisingRewardForMission.Apply(visitor);
		}
	}
	
	public bool Equals(BattleSettings other)
	{
		return Equals((object)other);
	}
	public override bool Equals(object value)
	{
		if (value is BattleSettings == false) return false;
		if (object.ReferenceEquals(this, value)) return true;
		if (value == null) return false;
		var another = (BattleSettings)value;
		
		return  this.GetHashCode() == another.GetHashCode() && 
		AreEquals(this._id, another._id) && AreEquals(this._commonAbilities, another._commonAbilities) && AreEquals(this._attackAbilities, another._attackAbilities) && AreEquals(this._ovewatchAbilities, another._ovewatchAbilities) && AreEquals(this._lastWordAbilities, another._lastWordAbilities) && AreEquals(this._turnTime, another._turnTime) && AreEquals(this._skippedTurnsBeforeReducedTimer, another._skippedTurnsBeforeReducedTimer) && AreEquals(this._disconnectedTurnTime, another._disconnectedTurnTime) && AreEquals(this._skippedTurnsBeforeSurrender, another._skippedTurnsBeforeSurrender) && AreEquals(this._firstTurnSpeedMultiplier, another._firstTurnSpeedMultiplier) && AreEquals(this._criticalStrikeDamageMultiplier, another._criticalStrikeDamageMultiplier) && AreEquals(this._scoreFormula, another._scoreFormula) && AreEquals(this._scoreLossFormulaPvP, another._scoreLossFormulaPvP) && AreEquals(this._scoreGainFormulaPvP, another._scoreGainFormulaPvP) && AreEquals(this._multiplayerMatchRewards, another._multiplayerMatchRewards) && AreEquals(this._multiplayerMoneyRewardFormula, another._multiplayerMoneyRewardFormula) && AreEquals(this._multiplayerMatchBonusReward, another._multiplayerMatchBonusReward) && AreEquals(this._playcardExperienceFormula, another._playcardExperienceFormula) && AreEquals(this._thresholdRatioHpForPvp, another._thresholdRatioHpForPvp) && AreEquals(this._oneHpRecoveryTimer, another._oneHpRecoveryTimer);
	}
	
	public override int GetHashCode()
	{
		return this.hashCode;
	}
	
	int IComparable.CompareTo(object obj)
	{
		return this.CompareTo(obj as BattleSettings);
	}
	
	public int CompareTo(BattleSettings other)
	{
		if (other == null) return 1;
		return this.Id.CompareTo(other.Id);
	}
	
	public static bool operator == (BattleSettings value1, BattleSettings value2)
	{
		return object.Equals(value1, value2);
	}
	
	public static bool operator != (BattleSettings value1, BattleSettings value2)
	{
		return !object.Equals(value1, value2);
	}
	
	private int ComputeHashCode()
	{
		return this.GetType().Name.GetHashCode()
		 + GetHashCodeFor(_id) + GetHashCodeFor(_commonAbilities) + GetHashCodeFor(_attackAbilities) + GetHashCodeFor(_ovewatchAbilities) + GetHashCodeFor(_lastWordAbilities) + GetHashCodeFor(_turnTime) + GetHashCodeFor(_skippedTurnsBeforeReducedTimer) + GetHashCodeFor(_disconnectedTurnTime) + GetHashCodeFor(_skippedTurnsBeforeSurrender) + GetHashCodeFor(_firstTurnSpeedMultiplier) + GetHashCodeFor(_criticalStrikeDamageMultiplier) + GetHashCodeFor(_scoreFormula) + GetHashCodeFor(_scoreLossFormulaPvP) + GetHashCodeFor(_scoreGainFormulaPvP) + GetHashCodeFor(_multiplayerMatchRewards) + GetHashCodeFor(_multiplayerMoneyRewardFormula) + GetHashCodeFor(_multiplayerMatchBonusReward) + GetHashCodeFor(_playcardExperienceFormula) + GetHashCodeFor(_thresholdRatioHpForPvp) + GetHashCodeFor(_oneHpRecoveryTimer);
	}

	public override string ToString()
	{
		var result = new StringBuilder();
		result.Append("Id: ").Append(this._id).Append(", ");
		result.Append("Common Abilities: ").Append(this._commonAbilities).Append(", ");
		result.Append("Attack Abilities: ").Append(this._attackAbilities).Append(", ");
		result.Append("Ovewatch Abilities: ").Append(this._ovewatchAbilities).Append(", ");
		result.Append("Last Word Abilities: ").Append(this._lastWordAbilities).Append(", ");
		result.Append("Turn Time: ").Append(this._turnTime).Append(", ");
		result.Append("Skipped Turns Before Reduced Timer: ").Append(this._skippedTurnsBeforeReducedTimer).Append(", ");
		result.Append("Disconnected Turn Time: ").Append(this._disconnectedTurnTime).Append(", ");
		result.Append("Skipped Turns Before Surrender: ").Append(this._skippedTurnsBeforeSurrender).Append(", ");
		result.Append("First Turn Speed Multiplier: ").Append(this._firstTurnSpeedMultiplier).Append(", ");
		result.Append("Critical Strike Damage Multiplier: ").Append(this._criticalStrikeDamageMultiplier).Append(", ");
		result.Append("Score Formula: ").Append(this._scoreFormula).Append(", ");
		result.Append("Score Loss Formula PvP: ").Append(this._scoreLossFormulaPvP).Append(", ");
		result.Append("Score Gain Formula PvP: ").Append(this._scoreGainFormulaPvP).Append(", ");
		result.Append("Multiplayer Match Rewards: ").Append(this._multiplayerMatchRewards).Append(", ");
		result.Append("Multiplayer Money Reward Formula: ").Append(this._multiplayerMoneyRewardFormula).Append(", ");
		result.Append("Multiplayer Match Bonus Reward: ").Append(this._multiplayerMatchBonusReward).Append(", ");
		result.Append("Playcard Experience Formula: ").Append(this._playcardExperienceFormula).Append(", ");
		result.Append("Threshold Ratio Hp For Pvp: ").Append(this._thresholdRatioHpForPvp).Append(", ");
		result.Append("One Hp Recovery Timer: ").Append(this._oneHpRecoveryTimer).Append(", ");
		if (result.Length > 2) result.Length -= 2;
		return result.ToString();
	}

	#endregion
}
}

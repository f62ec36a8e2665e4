namespace Evrino.MadDogs.GameParameters
{
  using System;
  using System.CodeDom.Compiler;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.Serialization.Json;
  using System.Text;
  using global::GameDevWare.Dynamic.Expressions;

[GeneratedCode("devenv.exe", "0.0.0.0")]
public sealed class PlaycardSkinEffectPrefab : Document, IEquatable<PlaycardSkinEffectPrefab>, IComparable, IComparable<PlaycardSkinEffectPrefab>
{
	private readonly int hashCode;

	public string Id { get { return this._id; } }
	public string Name { get { return this._name; } }
	public string BigPath { get { return this._bigPath; } }
	public string MediumPath { get { return this._mediumPath; } }

	private readonly string _id;
	private readonly string _name;
	private readonly string _bigPath;
	private readonly string _mediumPath;

	public PlaycardSkinEffectPrefab(string id, string name, string bigPath, string mediumPath)
	{
		this._id = id;
		this._name = name;
		this._bigPath = bigPath;
		this._mediumPath = mediumPath;

		this.hashCode = this.ComputeHashCode();
	}

	protected internal override void Init(GameData gameData, string languageId)
	{
		if (gameData == null) throw new ArgumentNullException("gameData");
		if (languageId == null) throw new ArgumentNullException("languageId");

		this.SetLanguage(languageId);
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

	#region Equals & GetHashCode

	public bool Equals(PlaycardSkinEffectPrefab other)
	{
		return this.Equals((object)other);
	}

	public override bool Equals(object value)
	{
		var other = value as PlaycardSkinEffectPrefab;
		if (other == null) return false;
		if (ReferenceEquals(this, value)) return true;
		if (value == null) return false;

		return
			this.GetHashCode() == other.GetHashCode()
			&& AreEquals(this._id, other._id)
			&& AreEquals(this._name, other._name)
			&& AreEquals(this._bigPath, other._bigPath)
			&& AreEquals(this._mediumPath, other._mediumPath)
			;
	}
	public override int GetHashCode()
	{
		return this.hashCode;
	}
	int IComparable.CompareTo(object obj)
	{
		return this.CompareTo(obj as PlaycardSkinEffectPrefab);
	}
	public int CompareTo(PlaycardSkinEffectPrefab other)
	{
		if (other == null) return 1;
		return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
	}

	public static bool operator ==(PlaycardSkinEffectPrefab value1, PlaycardSkinEffectPrefab value2)
	{
		return object.Equals(value1, value2);
	}
	public static bool operator !=(PlaycardSkinEffectPrefab value1, PlaycardSkinEffectPrefab value2)
	{
		return !object.Equals(value1, value2);
	}

	#endregion

	private int ComputeHashCode()
	{
		return this.GetType().Name.GetHashCode()
			+ GetHashCodeFor(this._id)
			+ GetHashCodeFor(this._name)
			+ GetHashCodeFor(this._bigPath)
			+ GetHashCodeFor(this._mediumPath)
			;
	}
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("Id: ").Append(this._id).Append(", ");
		builder.Append("Name: ").Append(this._name).Append(", ");
		builder.Append("Big Path: ").Append(this._bigPath).Append(", ");
		builder.Append("Medium Path: ").Append(this._mediumPath).Append(", ");
		if (builder.Length > 2) builder.Length -= 2;
		return builder.ToString();
	}
}
[GeneratedCode("devenv.exe", "0.0.0.0")]
public sealed class UserGroup : Document, IEquatable<UserGroup>, IComparable, IComparable<UserGroup>
{
	private readonly int hashCode;

	public int Id { get { return this._id; } }
	public string Name { get { return this._name; } }
	public UserGroupEntryConditionExpression EntryCondition { get { return this._entryCondition; } }
	public ReadOnlyList<UserMarker> Markers { get { return DereferenceCollection(this._markers, ref this._markers_Dereferenced); } }

	private readonly int _id;
	private readonly string _name;
	private readonly UserGroupEntryConditionExpression _entryCondition;
	private readonly ReadOnlyList<DocumentReference<UserMarker>> _markers;
	private ReadOnlyList<UserMarker> _markers_Dereferenced;

	public UserGroup(int id, string name, Dictionary<string, object> entryCondition, ReadOnlyList<DocumentReference<UserMarker>> markers)
	{
		this._id = id;
		this._name = name;
		this._entryCondition = CreateFormula(entryCondition, n => new UserGroupEntryConditionExpression(n), "UserGroup", "EntryCondition", this._id);
		this._markers = markers;
		EmptyIfNull(ref this._markers);

		this.hashCode = this.ComputeHashCode();
	}

	protected internal override void Init(GameData gameData, string languageId)
	{
		if (gameData == null) throw new ArgumentNullException("gameData");
		if (languageId == null) throw new ArgumentNullException("languageId");

		this.SetLanguage(languageId);

		if (this._entryCondition != null)
			this._entryCondition.Context.@this = this;
		foreach (var i in this._markers)
			i.Resolve(gameData.FindDocument);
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

	#region Equals & GetHashCode

	public bool Equals(UserGroup other)
	{
		return this.Equals((object)other);
	}

	public override bool Equals(object value)
	{
		var other = value as UserGroup;
		if (other == null) return false;
		if (ReferenceEquals(this, value)) return true;
		if (value == null) return false;

		return
			this.GetHashCode() == other.GetHashCode()
			&& AreEquals(this._id, other._id)
			&& AreEquals(this._name, other._name)
			&& AreEquals(this._entryCondition, other._entryCondition)
			&& AreEquals(this._markers, other._markers)
			;
	}
	public override int GetHashCode()
	{
		return this.hashCode;
	}
	int IComparable.CompareTo(object obj)
	{
		return this.CompareTo(obj as UserGroup);
	}
	public int CompareTo(UserGroup other)
	{
		if (other == null) return 1;
		return this.Id.CompareTo(other.Id);
	}

	public static bool operator ==(UserGroup value1, UserGroup value2)
	{
		return object.Equals(value1, value2);
	}
	public static bool operator !=(UserGroup value1, UserGroup value2)
	{
		return !object.Equals(value1, value2);
	}

	#endregion

	private int ComputeHashCode()
	{
		return this.GetType().Name.GetHashCode()
			+ GetHashCodeFor(this._id)
			+ GetHashCodeFor(this._name)
			+ GetHashCodeFor(this._entryCondition)
			+ GetHashCodeFor(this._markers)
			;
	}
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("Id: ").Append(this._id).Append(", ");
		builder.Append("Name: ").Append(this._name).Append(", ");
		builder.Append("Entry Condition: ").Append(this._entryCondition).Append(", ");
		builder.Append("Markers: ").Append(this._markers).Append(", ");
		if (builder.Length > 2) builder.Length -= 2;
		return builder.ToString();
	}
}
[GeneratedCode("devenv.exe", "0.0.0.0")]
public sealed class UserMarker : Document, IEquatable<UserMarker>, IComparable, IComparable<UserMarker>
{
	private readonly int hashCode;

	public UserMarkerId Id { get { return this._id; } }
	public string Ticker { get { return this._ticker; } }

	private readonly UserMarkerId _id;
	private readonly string _ticker;

	public UserMarker(UserMarkerId id, string ticker)
	{
		this._id = id;
		this._ticker = ticker;

		this.hashCode = this.ComputeHashCode();
	}

	protected internal override void Init(GameData gameData, string languageId)
	{
		if (gameData == null) throw new ArgumentNullException("gameData");
		if (languageId == null) throw new ArgumentNullException("languageId");

		this.SetLanguage(languageId);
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

	#region Equals & GetHashCode

	public bool Equals(UserMarker other)
	{
		return this.Equals((object)other);
	}

	public override bool Equals(object value)
	{
		var other = value as UserMarker;
		if (other == null) return false;
		if (ReferenceEquals(this, value)) return true;
		if (value == null) return false;

		return
			this.GetHashCode() == other.GetHashCode()
			&& AreEquals(this._id, other._id)
			&& AreEquals(this._ticker, other._ticker)
			;
	}
	public override int GetHashCode()
	{
		return this.hashCode;
	}
	int IComparable.CompareTo(object obj)
	{
		return this.CompareTo(obj as UserMarker);
	}
	public int CompareTo(UserMarker other)
	{
		if (other == null) return 1;
		return this.Id.CompareTo(other.Id);
	}

	public static bool operator ==(UserMarker value1, UserMarker value2)
	{
		return object.Equals(value1, value2);
	}
	public static bool operator !=(UserMarker value1, UserMarker value2)
	{
		return !object.Equals(value1, value2);
	}

	#endregion

	private int ComputeHashCode()
	{
		return this.GetType().Name.GetHashCode()
			+ GetHashCodeFor(this._id)
			+ GetHashCodeFor(this._ticker)
			;
	}
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("Id: ").Append(this._id).Append(", ");
		builder.Append("Ticker: ").Append(this._ticker).Append(", ");
		if (builder.Length > 2) builder.Length -= 2;
		return builder.ToString();
	}
}
[GeneratedCode("devenv.exe", "0.0.0.0")]
public sealed class TutorialGDSteps : Document, IEquatable<TutorialGDSteps>, IComparable, IComparable<TutorialGDSteps>
{
	private readonly int hashCode;

	public string Id { get { return this._id; } }
	public TutorialGDSteps UnlockByTutorialStep { get { return this._unlockByTutorialStep != null ? this._unlockByTutorialStep.Value : null; } }
	public bool IsMandatory { get { return this._isMandatory; } }
	public ReadOnlyList<TutorialGDStepSecondary> SubSteps { get { return this._subSteps; } }
	public TutorialGDStepsTargetUi TargetUi { get { return this._targetUi; } }
	public TutorialBattleInfo TutorialBattleInfo { get { return this._tutorialBattleInfo != null ? this._tutorialBattleInfo.Value : null; } }
	public ReadOnlyList<TutorialStepRestriction> Restrictions { get { return DereferenceCollection(this._restrictions, ref this._restrictions_Dereferenced); } }

	private readonly string _id;
	private readonly DocumentReference<TutorialGDSteps> _unlockByTutorialStep;
	private readonly bool _isMandatory;
	private readonly ReadOnlyList<TutorialGDStepSecondary> _subSteps;
	private readonly TutorialGDStepsTargetUi _targetUi;
	private readonly DocumentReference<TutorialBattleInfo> _tutorialBattleInfo;
	private readonly ReadOnlyList<DocumentReference<TutorialStepRestriction>> _restrictions;
	private ReadOnlyList<TutorialStepRestriction> _restrictions_Dereferenced;

	public TutorialGDSteps(string id, DocumentReference<TutorialGDSteps> unlockByTutorialStep, bool isMandatory, ReadOnlyList<TutorialGDStepSecondary> subSteps, TutorialGDStepsTargetUi targetUi, DocumentReference<TutorialBattleInfo> tutorialBattleInfo, ReadOnlyList<DocumentReference<TutorialStepRestriction>> restrictions)
	{
		this._id = id;
		this._unlockByTutorialStep = unlockByTutorialStep;
		this._isMandatory = isMandatory;
		this._subSteps = subSteps;
		EmptyIfNull(ref this._subSteps);
		this._targetUi = targetUi;
		this._tutorialBattleInfo = tutorialBattleInfo;
		this._restrictions = restrictions;
		EmptyIfNull(ref this._restrictions);

		this.hashCode = this.ComputeHashCode();
	}

	protected internal override void Init(GameData gameData, string languageId)
	{
		if (gameData == null) throw new ArgumentNullException("gameData");
		if (languageId == null) throw new ArgumentNullException("languageId");

		this.SetLanguage(languageId);

		if (this._unlockByTutorialStep != null)
			this._unlockByTutorialStep.Resolve(gameData.FindDocument);
		if (this._tutorialBattleInfo != null)
			this._tutorialBattleInfo.Resolve(gameData.FindDocument);
		foreach (var i in this._restrictions)
			i.Resolve(gameData.FindDocument);
	}

	protected internal override void SetLanguage(string languageId)
	{
		if (languageId == null) throw new ArgumentNullException("languageId");
	}

	protected internal override void Apply(GameData.Visitor visitor)
	{
		if (visitor == null) throw new ArgumentNullException("visitor");

		visitor.Visit(this);

		for (var i = 0; i < this._subSteps.Count; ++i)
			this._subSteps[i].Apply(visitor);
	}

	#region Equals & GetHashCode

	public bool Equals(TutorialGDSteps other)
	{
		return this.Equals((object)other);
	}

	public override bool Equals(object value)
	{
		var other = value as TutorialGDSteps;
		if (other == null) return false;
		if (ReferenceEquals(this, value)) return true;
		if (value == null) return false;

		return
			this.GetHashCode() == other.GetHashCode()
			&& AreEquals(this._id, other._id)
			&& AreEquals(this._unlockByTutorialStep, other._unlockByTutorialStep)
			&& AreEquals(this._isMandatory, other._isMandatory)
			&& AreEquals(this._subSteps, other._subSteps)
			&& AreEquals(this._targetUi, other._targetUi)
			&& AreEquals(this._tutorialBattleInfo, other._tutorialBattleInfo)
			&& AreEquals(this._restrictions, other._restrictions)
			;
	}
	public override int GetHashCode()
	{
		return this.hashCode;
	}
	int IComparable.CompareTo(object obj)
	{
		return this.CompareTo(obj as TutorialGDSteps);
	}
	public int CompareTo(TutorialGDSteps other)
	{
		if (other == null) return 1;
		return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
	}

	public static bool operator ==(TutorialGDSteps value1, TutorialGDSteps value2)
	{
		return object.Equals(value1, value2);
	}
	public static bool operator !=(TutorialGDSteps value1, TutorialGDSteps value2)
	{
		return !object.Equals(value1, value2);
	}

	#endregion

	private int ComputeHashCode()
	{
		return this.GetType().Name.GetHashCode()
			+ GetHashCodeFor(this._id)
			+ GetHashCodeFor(this._unlockByTutorialStep)
			+ GetHashCodeFor(this._isMandatory)
			+ GetHashCodeFor(this._subSteps)
			+ GetHashCodeFor(this._targetUi)
			+ GetHashCodeFor(this._tutorialBattleInfo)
			+ GetHashCodeFor(this._restrictions)
			;
	}
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("Id: ").Append(this._id).Append(", ");
		builder.Append("Unlock By Tutorial Step: ").Append(this._unlockByTutorialStep).Append(", ");
		builder.Append("Is Mandatory: ").Append(this._isMandatory).Append(", ");
		builder.Append("Sub Steps: ").Append(this._subSteps).Append(", ");
		builder.Append("Target Ui: ").Append(this._targetUi).Append(", ");
		builder.Append("Tutorial Battle Info: ").Append(this._tutorialBattleInfo).Append(", ");
		builder.Append("Restrictions: ").Append(this._restrictions).Append(", ");
		if (builder.Length > 2) builder.Length -= 2;
		return builder.ToString();
	}
}
[GeneratedCode("devenv.exe", "0.0.0.0")]
public sealed class UiBattleSettings : Document, IEquatable<UiBattleSettings>, IComparable, IComparable<UiBattleSettings>
{
	private readonly int hashCode;

	public int Id { get { return this._id; } }
	public ActionType AutoSelectAvailableAction { get { return this._autoSelectAvailableAction; } }
	public ActionType AutoSelectTargetForAction { get { return this._autoSelectTargetForAction; } }
	public bool AutoSelectNextPlaycardIfCurrentIsUnAvailable { get { return this._autoSelectNextPlaycardIfCurrentIsUnAvailable; } }

	private readonly int _id;
	private readonly ActionType _autoSelectAvailableAction;
	private readonly ActionType _autoSelectTargetForAction;
	private readonly bool _autoSelectNextPlaycardIfCurrentIsUnAvailable;

	public UiBattleSettings(int id, ActionType autoSelectAvailableAction, ActionType autoSelectTargetForAction, bool autoSelectNextPlaycardIfCurrentIsUnAvailable)
	{
		this._id = id;
		this._autoSelectAvailableAction = autoSelectAvailableAction;
		this._autoSelectTargetForAction = autoSelectTargetForAction;
		this._autoSelectNextPlaycardIfCurrentIsUnAvailable = autoSelectNextPlaycardIfCurrentIsUnAvailable;

		this.hashCode = this.ComputeHashCode();
	}

	protected internal override void Init(GameData gameData, string languageId)
	{
		if (gameData == null) throw new ArgumentNullException("gameData");
		if (languageId == null) throw new ArgumentNullException("languageId");

		this.SetLanguage(languageId);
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

	#region Equals & GetHashCode

	public bool Equals(UiBattleSettings other)
	{
		return this.Equals((object)other);
	}

	public override bool Equals(object value)
	{
		var other = value as UiBattleSettings;
		if (other == null) return false;
		if (ReferenceEquals(this, value)) return true;
		if (value == null) return false;

		return
			this.GetHashCode() == other.GetHashCode()
			&& AreEquals(this._id, other._id)
			&& AreEquals(this._autoSelectAvailableAction, other._autoSelectAvailableAction)
			&& AreEquals(this._autoSelectTargetForAction, other._autoSelectTargetForAction)
			&& AreEquals(this._autoSelectNextPlaycardIfCurrentIsUnAvailable, other._autoSelectNextPlaycardIfCurrentIsUnAvailable)
			;
	}
	public override int GetHashCode()
	{
		return this.hashCode;
	}
	int IComparable.CompareTo(object obj)
	{
		return this.CompareTo(obj as UiBattleSettings);
	}
	public int CompareTo(UiBattleSettings other)
	{
		if (other == null) return 1;
		return this.Id.CompareTo(other.Id);
	}

	public static bool operator ==(UiBattleSettings value1, UiBattleSettings value2)
	{
		return object.Equals(value1, value2);
	}
	public static bool operator !=(UiBattleSettings value1, UiBattleSettings value2)
	{
		return !object.Equals(value1, value2);
	}

	#endregion

	private int ComputeHashCode()
	{
		return this.GetType().Name.GetHashCode()
			+ GetHashCodeFor(this._id)
			+ GetHashCodeFor(this._autoSelectAvailableAction)
			+ GetHashCodeFor(this._autoSelectTargetForAction)
			+ GetHashCodeFor(this._autoSelectNextPlaycardIfCurrentIsUnAvailable)
			;
	}
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("Id: ").Append(this._id).Append(", ");
		builder.Append("Auto Select Available Action: ").Append(this._autoSelectAvailableAction).Append(", ");
		builder.Append("Auto Select Target For Action: ").Append(this._autoSelectTargetForAction).Append(", ");
		builder.Append("Auto Select Next Playcard If Current Is Un Available: ").Append(this._autoSelectNextPlaycardIfCurrentIsUnAvailable).Append(", ");
		if (builder.Length > 2) builder.Length -= 2;
		return builder.ToString();
	}
}
}

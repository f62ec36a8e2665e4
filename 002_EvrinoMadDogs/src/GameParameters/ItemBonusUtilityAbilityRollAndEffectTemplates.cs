using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.IO.Compression;
using GameDevWare.Dynamic.Expressions;
using Expressions = GameDevWare.Dynamic.Expressions;


namespace Evrino.MadDogs.GameParameters {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class ItemBonusTemplate : Document, System.IEquatable<ItemBonusTemplate>, System.IComparable, System.IComparable<ItemBonusTemplate> {
		private readonly int hashCode;
		private readonly int _id;
		private readonly string _displayName;
		private readonly ReadOnlyList<EffectTemplate> _ownerEffects;
		private readonly ReadOnlyList<AbilityTemplate> _grantedAbilities;

		public int Id { get { return this._id; } }
		public string DisplayName { get { return this._displayName; } }
		public ReadOnlyList<EffectTemplate> OwnerEffects { get { return this._ownerEffects; } }
		public ReadOnlyList<AbilityTemplate> GrantedAbilities { get { return this._grantedAbilities; } }


		public ItemBonusTemplate ( int id, string displayName, ReadOnlyList<EffectTemplate> ownerEffects, ReadOnlyList<AbilityTemplate> grantedAbilities ) {
 			this._id = id;
			this._displayName = displayName;
			this._ownerEffects = ownerEffects;
			Document.EmptyIfNull(ref this._ownerEffects);
			this._grantedAbilities = grantedAbilities;
			Document.EmptyIfNull(ref this._grantedAbilities);
			this.hashCode = ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			SetLanguage(languageId);

		}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");

			visitor.Visit(this);
			for (var i = 0; i < this._ownerEffects.Count; i++) {
				this._ownerEffects[i].Apply(visitor);
			}
			for (var i = 0; i < this._grantedAbilities.Count; i++) {
				this._grantedAbilities[i].Apply(visitor);
			}
		}
		public bool Equals (ItemBonusTemplate other) { return this.Equals((object)other); }
		public override bool Equals (object value) {
			if (!(value is ItemBonusTemplate)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			var otherItemBonusTemplate = (ItemBonusTemplate)value;
			if (this.GetHashCode() != otherItemBonusTemplate.GetHashCode())
				return false;
			return 
				AreEquals(this._id,otherItemBonusTemplate._id) &&
				AreEquals(this._displayName,otherItemBonusTemplate._displayName) &&
				AreEquals(this._ownerEffects,otherItemBonusTemplate._ownerEffects) &&
				AreEquals(this._grantedAbilities,otherItemBonusTemplate._grantedAbilities) && true;
		}
		public override int GetHashCode() { return this.hashCode; }
		int System.IComparable.CompareTo (object obj) { return this.CompareTo(obj as ItemBonusTemplate); }

		public int CompareTo (ItemBonusTemplate other) {
			if (other == null) return 1;
			return Id.CompareTo(other.Id);
		}

		public static bool operator == (ItemBonusTemplate value1, ItemBonusTemplate value2) { return object.Equals(value1, value2); }
		public static bool operator != (ItemBonusTemplate value1, ItemBonusTemplate value2) { return !object.Equals(value1, value2); }

		private int ComputeHashCode() {
			return
				this.GetType().Name.GetHashCode() + 
				GetHashCodeFor(this._id) + 
				GetHashCodeFor(this._displayName) + 
				GetHashCodeFor(this._ownerEffects) + 
				GetHashCodeFor(this._grantedAbilities) +  0;
		}
		public override string ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("DisplayName: ").Append(this._displayName).Append(", ");
			sb.Append("Owner Effects: ").Append(this._ownerEffects).Append(", ");
			sb.Append("Granted Abilities: ").Append(this._grantedAbilities).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}


	[System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class UtilityItemTemplate : Document, System.IEquatable<UtilityItemTemplate>, System.IComparable, System.IComparable<UtilityItemTemplate> {
		private readonly int hashCode;
		private readonly string _id;
		private readonly UtilityItemTemplateKind _kind;
		private readonly ItemTemplate _item;
		private readonly float _parameter;
		private readonly ReadOnlyList<ItemBonusTemplate> _bonuses;
		private readonly LocalizedString _useConfirmLabel;
		private readonly LocalizedString _useConfirmUseOnTargetLabel;

		public string Id { get { return this._id; } }
		public UtilityItemTemplateKind Kind { get { return this._kind; } }
		public ItemTemplate Item { get { return this._item; } }
		public float Parameter { get { return this._parameter; } }
		public ReadOnlyList<ItemBonusTemplate> Bonuses { get { return this._bonuses; } }
		public string UseConfirmLabel { get { return (this._useConfirmLabel != null ? this._useConfirmLabel.Value : null);  } }
		public string UseConfirmUseOnTargetLabel { get { return (this._useConfirmUseOnTargetLabel != null ? this._useConfirmUseOnTargetLabel.Value : null);  } }


		public UtilityItemTemplate ( string id, UtilityItemTemplateKind kind, ItemTemplate item, float parameter, ReadOnlyList<ItemBonusTemplate> bonuses, LocalizedString useConfirmLabel, LocalizedString useConfirmUseOnTargetLabel ) {
 			this._id = id;
			this._kind = kind;
			this._item = item;
			this._parameter = parameter;
			this._bonuses = bonuses;
			Document.EmptyIfNull(ref this._bonuses);
			this._useConfirmLabel = useConfirmLabel;
			this._useConfirmUseOnTargetLabel = useConfirmUseOnTargetLabel;
			this.hashCode = ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			SetLanguage(languageId);

		}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

			if (this._useConfirmLabel != null) this._useConfirmLabel.SetLanguage(languageId);
			if (this._useConfirmUseOnTargetLabel != null) this._useConfirmUseOnTargetLabel.SetLanguage(languageId);
		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");

			visitor.Visit(this);
			if (this._item != null) {
				this._item.Apply(visitor);

			}
			for (var i = 0; i < this._bonuses.Count; i++) {
				this._bonuses[i].Apply(visitor);
			}
		}
		public bool Equals (UtilityItemTemplate other) { return this.Equals((object)other); }
		public override bool Equals (object value) {
			if (!(value is UtilityItemTemplate)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			var otherUtilityItemTemplate = (UtilityItemTemplate)value;
			if (this.GetHashCode() != otherUtilityItemTemplate.GetHashCode())
				return false;
			return 
				AreEquals(this._id,otherUtilityItemTemplate._id) &&
				AreEquals(this._kind,otherUtilityItemTemplate._kind) &&
				AreEquals(this._item,otherUtilityItemTemplate._item) &&
				AreEquals(this._parameter,otherUtilityItemTemplate._parameter) &&
				AreEquals(this._bonuses,otherUtilityItemTemplate._bonuses) && 
				AreEquals(this._useConfirmLabel,otherUtilityItemTemplate._useConfirmLabel) && 
				AreEquals(this._useConfirmUseOnTargetLabel,otherUtilityItemTemplate._useConfirmUseOnTargetLabel) && true;
		}
		public override int GetHashCode() { return this.hashCode; }
		int System.IComparable.CompareTo (object obj) { return this.CompareTo(obj as UtilityItemTemplate); }

		public int CompareTo (UtilityItemTemplate other) {
			if (other == null) return 1;
			return String.Compare(Id, other.Id, StringComparison.Ordinal);
		}

		public static bool operator == (UtilityItemTemplate value1, UtilityItemTemplate value2) { return object.Equals(value1, value2); }
		public static bool operator != (UtilityItemTemplate value1, UtilityItemTemplate value2) { return !object.Equals(value1, value2); }

		private int ComputeHashCode() {
			return
				this.GetType().Name.GetHashCode() + 
				GetHashCodeFor(this._id) + 
				GetHashCodeFor(this._kind) + 
				GetHashCodeFor(this._item) + 
				GetHashCodeFor(this._parameter) + 
				GetHashCodeFor(this._bonuses) + 
				GetHashCodeFor(this._useConfirmLabel) + 
				GetHashCodeFor(this._useConfirmUseOnTargetLabel) + 0;
		}
		public override string ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Kind: ").Append(this._kind).Append(", ");
			sb.Append("Item: ").Append(this._item).Append(", ");
			sb.Append("Parameter: ").Append(this._parameter).Append(", ");
			sb.Append("Bonuses: ").Append(this._bonuses).Append(", ");
			sb.Append("Use Confirm Label: ").Append(this._useConfirmLabel).Append(", ");
			sb.Append("Use Confirm Use On Target Label: ").Append(this._useConfirmUseOnTargetLabel).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}


	[System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class AbilityRollTemplate : Document, System.IEquatable<AbilityRollTemplate>, System.IComparable, System.IComparable<AbilityRollTemplate> {
		private readonly int hashCode;
		private readonly int _id;
		private readonly DocumentReference<AbilityTemplate> _ability;
		private readonly float _rollChance;

		public int Id { get { return this._id; } }
		public AbilityTemplate Ability { get { return (this._ability != null ? this._ability.Value : null);  } }
		public float RollChance { get { return this._rollChance; } }


		public AbilityRollTemplate ( int id, DocumentReference<AbilityTemplate> ability, float rollChance ) {
 			this._id = id;
			this._ability = ability;
			this._rollChance = rollChance;
			this.hashCode = ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			SetLanguage(languageId);

			if (this._ability != null) {
				this._ability.Resolve(gameData.FindDocument);

			}
		}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");

			visitor.Visit(this);
		}
		public bool Equals (AbilityRollTemplate other) { return this.Equals((object)other); }
		public override bool Equals (object value) {
			if (!(value is AbilityRollTemplate)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			var otherAbilityRollTemplate = (AbilityRollTemplate)value;
			if (this.GetHashCode() != otherAbilityRollTemplate.GetHashCode())
				return false;
			return 
				AreEquals(this._id,otherAbilityRollTemplate._id) &&
				AreEquals(this._ability,otherAbilityRollTemplate._ability) &&
				AreEquals(this._rollChance,otherAbilityRollTemplate._rollChance) && true;
		}
		public override int GetHashCode() { return this.hashCode; }
		int System.IComparable.CompareTo (object obj) { return this.CompareTo(obj as AbilityRollTemplate); }

		public int CompareTo (AbilityRollTemplate other) {
			if (other == null) return 1;
			return Id.CompareTo(other.Id);
		}

		public static bool operator == (AbilityRollTemplate value1, AbilityRollTemplate value2) { return object.Equals(value1, value2); }
		public static bool operator != (AbilityRollTemplate value1, AbilityRollTemplate value2) { return !object.Equals(value1, value2); }

		private int ComputeHashCode() {
			return
				this.GetType().Name.GetHashCode() + 
				GetHashCodeFor(this._id) + 
				GetHashCodeFor(this._ability) + 
				GetHashCodeFor(this._rollChance) +  0;
		}
		public override string ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Ability: ").Append(this._ability).Append(", ");
			sb.Append("Roll Chance: ").Append(this._rollChance).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}


	[System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class EffectTemplate : Document, System.IEquatable<EffectTemplate>, System.IComparable, System.IComparable<EffectTemplate> {
		private readonly int hashCode;
		private readonly int _id;
		private readonly EffectAttribute _attribute;
		private readonly EffectStatus _status;
		private readonly EffectSubject _subject;
		private readonly EntityEvent _durationUnits;
		private readonly int? _duration;
		private readonly EffectApplicationTime _applicationTime;
		private readonly EffectTemplateValueExpression _value;
		private readonly EffectTemplateUIValueExpression _uivalue;
		private readonly EffectApplicationMethod _applicationMethod;
		private readonly EffectAttribute _valueReductionAttribute;
		private readonly DocumentReference<AbilityTemplate> _abilityGranting;

		public int Id { get { return this._id; } }
		public EffectAttribute Attribute { get { return this._attribute; } }
		public EffectStatus Status { get { return this._status; } }
		public EffectSubject Subject { get { return this._subject; } }
		public EntityEvent DurationUnits { get { return this._durationUnits; } }
		public int? Duration { get { return this._duration; } }
		public EffectApplicationTime ApplicationTime { get { return this._applicationTime; } }
		public EffectTemplateValueExpression Value { get { return this._value; } }
		public EffectTemplateUIValueExpression UIValue { get { return this._uivalue; } }
		public EffectApplicationMethod ApplicationMethod { get { return this._applicationMethod; } }
		public EffectAttribute ValueReductionAttribute { get { return this._valueReductionAttribute; } }
		public AbilityTemplate AbilityGranting { get { return (this._abilityGranting != null ? this._abilityGranting.Value : null);  } }


		public EffectTemplate ( int id, EffectAttribute attribute, EffectStatus status, EffectSubject subject, EntityEvent durationUnits, int? duration, EffectApplicationTime applicationTime, Dictionary<string,object> value, Dictionary<string,object> uivalue, EffectApplicationMethod applicationMethod, EffectAttribute valueReductionAttribute, DocumentReference<AbilityTemplate> abilityGranting ) {
 			this._id = id;
			this._attribute = attribute;
			this._status = status;
			this._subject = subject;
			this._durationUnits = durationUnits;
			this._duration = duration;
			this._applicationTime = applicationTime;
			this._value = Document.CreateFormula((value), (n) => new EffectTemplateValueExpression(n), "EffectTemplate", "Value", this._id);
			this._uivalue = Document.CreateFormula((uivalue), (n) => new EffectTemplateUIValueExpression(n), "EffectTemplate", "UIValue", this._id);
			this._applicationMethod = applicationMethod;
			this._valueReductionAttribute = valueReductionAttribute;
			this._abilityGranting = abilityGranting;
			this.hashCode = ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			SetLanguage(languageId);
			if (this._value != null) {
				this._value.Context.@this = this;

			}
			if (this._uivalue != null) {
				this._uivalue.Context.@this = this;

			}
			if (this._abilityGranting != null) {
				this._abilityGranting.Resolve(gameData.FindDocument);

			}
		}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");

			visitor.Visit(this);
		}
		public bool Equals (EffectTemplate other) { return this.Equals((object)other); }
		public override bool Equals (object value) {
			if (!(value is EffectTemplate)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			var otherEffectTemplate = (EffectTemplate)value;
			if (this.GetHashCode() != otherEffectTemplate.GetHashCode())
				return false;
			return 
				AreEquals(this._id,otherEffectTemplate._id) &&
				AreEquals(this._attribute,otherEffectTemplate._attribute) &&
				AreEquals(this._status,otherEffectTemplate._status) &&
				AreEquals(this._subject,otherEffectTemplate._subject) &&
				AreEquals(this._durationUnits,otherEffectTemplate._durationUnits) &&
				AreEquals(this._duration,otherEffectTemplate._duration) &&
				AreEquals(this._applicationTime,otherEffectTemplate._applicationTime) &&
				AreEquals(this._value,otherEffectTemplate._value) &&
				AreEquals(this._uivalue,otherEffectTemplate._uivalue) &&
				AreEquals(this._applicationMethod,otherEffectTemplate._applicationMethod) &&
				AreEquals(this._valueReductionAttribute,otherEffectTemplate._valueReductionAttribute) &&
				AreEquals(this._abilityGranting,otherEffectTemplate._abilityGranting) && true;
		}
		public override int GetHashCode() { return this.hashCode; }
		int System.IComparable.CompareTo (object obj) { return this.CompareTo(obj as EffectTemplate); }

		public int CompareTo (EffectTemplate other) {
			if (other == null) return 1;
			return Id.CompareTo(other.Id);
		}

		public static bool operator == (EffectTemplate value1, EffectTemplate value2) { return object.Equals(value1, value2); }
		public static bool operator != (EffectTemplate value1, EffectTemplate value2) { return !object.Equals(value1, value2); }

		private int ComputeHashCode() {
			return
				this.GetType().Name.GetHashCode() + 
				GetHashCodeFor(this._id) + 
				GetHashCodeFor(this._attribute) + 
				GetHashCodeFor(this._status) + 
				GetHashCodeFor(this._subject) + 
				GetHashCodeFor(this._durationUnits) + 
				GetHashCodeFor(this._duration) + 
				GetHashCodeFor(this._applicationTime) + 
				GetHashCodeFor(this._value) + 
				GetHashCodeFor(this._uivalue) + 
				GetHashCodeFor(this._applicationMethod) + 
				GetHashCodeFor(this._valueReductionAttribute) + 
				GetHashCodeFor(this._abilityGranting) + 0;
		}
		public override string ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Attribute: ").Append(this._attribute).Append(", ");
			sb.Append("Status: ").Append(this._status).Append(", ");
			sb.Append("Subject: ").Append(this._subject).Append(", ");
			sb.Append("Duration Unit: ").Append(this._durationUnits).Append(", ");
			sb.Append("Duration: ").Append(this._duration).Append(", ");
			sb.Append("Application Time: ").Append(this._applicationTime).Append(", ");
			sb.Append("Value: ").Append(this._value).Append(", ");
			sb.Append("UIValue: ").Append(this._uivalue).Append(", ");
			sb.Append("Value Application: ").Append(this._applicationMethod).Append(", ");
			sb.Append("Value Reduction Attribute: ").Append(this._valueReductionAttribute).Append(", ");
			sb.Append("Ability Granting: ").Append(this._abilityGranting).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}

}

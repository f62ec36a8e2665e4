using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters {
	/// <summary>Generated from 'Source/GameParameters.gdoc'</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class StuffTemplate : Document, IEquatable<StuffTemplate>, IComparable, IComparable<StuffTemplate> {
		// Документация смотри в файле GameParameters.gdoc.xml
		private readonly int hashCode;

		private readonly string                          _id;
		private readonly DocumentReference<StuffPrefab>  _prefab;
		private readonly DocumentReference<PlaycardIconSet>                _iconSet;
		private readonly int                                               _hitPoints;
		private readonly int                                               _actionPoints;
		private readonly float                                             _evasion;
		private readonly ReadOnlyList<DocumentReference<AbilityTemplate>>  _abilities;
		private          ReadOnlyList<AbilityTemplate>                     _abilities_Dereferenced;
		private readonly float                                             _speed;
		private readonly StuffTemplateSize                                 _size;
		private readonly LocalizedString                                   _uiDisplayName;
		public string Id {
			get { return this._id; }
		}
		public StuffPrefab Prefab {
			get { return this._prefab != null ? this._prefab.Value : null; }
		}
		public PlaycardIconSet IconSet {
			get { return this._iconSet != null ? this._iconSet.Value : null; }
		}
		public int HitPoints {
			get { return this._hitPoints; }
		}
		public int ActionPoints {
			get { return this._actionPoints; }
		}
		public float Evasion {
			get { return this._evasion; }
		}
		public ReadOnlyList<AbilityTemplate> Abilities {
			get { return DereferenceCollection(this._abilities, ref this._abilities_Dereferenced); }
		}
		public float Speed {
			get { return this._speed; }
		}
		public StuffTemplateSize Size {
			get { return this._size; }
		}
		public string UiDisplayName {
			get { return this._uiDisplayName != null ? this._uiDisplayName.Value : null; }
		}
		public StuffTemplate(string id, DocumentReference<StuffPrefab> prefab, DocumentReference<PlaycardIconSet> iconSet, int hitPoints, int actionPoints, float evasion, ReadOnlyList<DocumentReference<AbilityTemplate>> abilities, float speed, StuffTemplateSize size, LocalizedString uiDisplayName) {
			this._id = id;
			this._prefab = prefab;
			this._iconSet = iconSet;
			this._hitPoints = hitPoints;
			this._actionPoints = actionPoints;
			this._evasion = evasion;
			this._abilities = abilities;
			EmptyIfNull(ref this._abilities);
			this._speed = speed;
			this._size = size;
			this._uiDisplayName = uiDisplayName;
			this.hashCode = this.ComputeHashCode();
		}
		#pragma warning disable 0612
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			#pragma warning restore 0612
			if (this._prefab != null) {
				this._prefab.Resolve(gameData.FindDocument);
			}
			if (this._iconSet != null) {
				this._iconSet.Resolve(gameData.FindDocument);
			}
			foreach (var docReference in this._abilities) {
				docReference.Resolve(gameData.FindDocument);
			}
		}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
			if (this._uiDisplayName != null) this._uiDisplayName.SetLanguage(languageId);
		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		public bool Equals(StuffTemplate other) {
			return this.Equals((object)other);
		}

		public override bool Equals(object value) {
			if (!(value is StuffTemplate)) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			var another = (StuffTemplate)value;
			return GetHashCode() == another.GetHashCode()
				&& AreEquals(this._id, another._id)
				&& AreEquals(this._prefab, another._prefab)
				&& AreEquals(this._iconSet, another._iconSet)
				&& AreEquals(this._hitPoints, another._hitPoints)
				&& AreEquals(this._actionPoints, another._actionPoints)
				&& AreEquals(this._evasion, another._evasion)
				&& AreEquals(this._abilities, another._abilities)
				&& AreEquals(this._speed, another._speed)
				&& AreEquals(this._size, another._size)
				&& AreEquals(this._uiDisplayName, another._uiDisplayName)
				;
		}
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return CompareTo(obj as StuffTemplate);
		}
		public int CompareTo(StuffTemplate other) {
			if (other == null) return 1;
			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static bool operator ==(StuffTemplate value1, StuffTemplate value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(StuffTemplate value1, StuffTemplate value2) {
			return !Equals(value1, value2);
		}

		#pragma warning restore 0612

		private int ComputeHashCode() {
			unchecked {
				return 
				  this.GetType().Name.GetHashCode()
				+ GetHashCodeFor(this._id)
				+ GetHashCodeFor(this._prefab)
				+ GetHashCodeFor(this._iconSet)
				+ GetHashCodeFor(this._hitPoints)
				+ GetHashCodeFor(this._actionPoints)
				+ GetHashCodeFor(this._evasion)
				+ GetHashCodeFor(this._abilities)
				+ GetHashCodeFor(this._speed)
				+ GetHashCodeFor(this._size)
				+ GetHashCodeFor(this._uiDisplayName)
				;
			}
		}

		public override string ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Prefab Name: ").Append(this._prefab).Append(", ");
			sb.Append("Icon Set: ").Append(this._iconSet).Append(", ");
			sb.Append("Hit Points: ").Append(this._hitPoints).Append(", ");
			sb.Append("Action Points: ").Append(this._actionPoints).Append(", ");
			sb.Append("Evasion: ").Append(this._evasion).Append(", ");
			sb.Append("Abilities: ").Append(this._abilities).Append(", ");
			sb.Append("Speed: ").Append(this._speed).Append(", ");
			sb.Append("Size: ").Append(this._size).Append(", ");
			sb.Append("Ui Display Name: ").Append((string)this._uiDisplayName).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

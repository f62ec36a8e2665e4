using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters {
	/// <summary>Generated from 'Source/GameParameters.gdoc'</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class StuffRollTemplate : Document, IEquatable<StuffRollTemplate>, IComparable, IComparable<StuffRollTemplate> {
		// Документация смотри в файле GameParameters.gdoc.xml
		private readonly int hashCode;

		private readonly int                             _id;
		private readonly string                          _displayName;
		private readonly DocumentReference<StuffTemplate>               _stuff;
		private readonly float                                          _rollChance;
		private readonly int                                            _quantity;
		public int Id {
			get { return this._id; }
		}
		public string DisplayName {
			get { return this._displayName; }
		}
		public StuffTemplate Stuff {
			get { return this._stuff != null ? this._stuff.Value : null; }
		}
		public float RollChance {
			get { return this._rollChance; }
		}
		public int Quantity {
			get { return this._quantity; }
		}
		public StuffRollTemplate(int id, string displayName, DocumentReference<StuffTemplate> stuff, float rollChance, int quantity) {
			this._id = id;
			this._displayName = displayName;
			this._stuff = stuff;
			this._rollChance = rollChance;
			this._quantity = quantity;
			this.hashCode = this.ComputeHashCode();
		}
		#pragma warning disable 0612
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			#pragma warning restore 0612
			if (this._stuff != null) {
				this._stuff.Resolve(gameData.FindDocument);
			}
		}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		public bool Equals(StuffRollTemplate other) {
			return this.Equals((object)other);
		}

		public override bool Equals(object value) {
			if (!(value is StuffRollTemplate)) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			var another = (StuffRollTemplate)value;
			return GetHashCode() == another.GetHashCode()
				&& AreEquals(this._id, another._id)
				&& AreEquals(this._displayName, another._displayName)
				&& AreEquals(this._stuff, another._stuff)
				&& AreEquals(this._rollChance, another._rollChance)
				&& AreEquals(this._quantity, another._quantity)
				;
		}
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return CompareTo(obj as StuffRollTemplate);
		}
		public int CompareTo(StuffRollTemplate other) {
			if (other == null) return 1;
			return this.Id.CompareTo(other.Id);
		}
		public static bool operator ==(StuffRollTemplate value1, StuffRollTemplate value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(StuffRollTemplate value1, StuffRollTemplate value2) {
			return !Equals(value1, value2);
		}

		#pragma warning restore 0612

		private int ComputeHashCode() {
			unchecked {
				return 
				  this.GetType().Name.GetHashCode()
				+ GetHashCodeFor(this._id)
				+ GetHashCodeFor(this._displayName)
				+ GetHashCodeFor(this._stuff)
				+ GetHashCodeFor(this._rollChance)
				+ GetHashCodeFor(this._quantity)
				;
			}
		}

		public override string ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("DisplayName: ").Append(this._displayName).Append(", ");
			sb.Append("Stuff: ").Append(this._stuff).Append(", ");
			sb.Append("Roll Chance: ").Append(this._rollChance).Append(", ");
			sb.Append("Quantity: ").Append(this._quantity).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

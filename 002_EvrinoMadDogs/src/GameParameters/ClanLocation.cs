#pragma warning disable 660,661

using System.CodeDom.Compiler;
using System.Text;
using System;

namespace Evrino.MadDogs.GameParameters {
	[GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class ClanLocation : Document, IEquatable<ClanLocation>, IComparable, IComparable<ClanLocation> {

		readonly int hashCode;
		readonly string _id;
		readonly LocalizedString _name;

		public string Id { get { return _id; } }
		public string Name { get { return _name != null ? _name.Value : null; } }

		public ClanLocation(string id, LocalizedString name) {
			this._id = id;
			this._name = name;
			this.hashCode = ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			SetLanguage(languageId);
				}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
			_name?.SetLanguage(languageId);
			}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			
			visitor.Visit(this);
		}

		public bool Equals(ClanLocation other) {
			return this.Equals((object)other);
		}

		public override bool Equals(object value) {
			if (!(value is ClanLocation)) return false;

			if (object.ReferenceEquals(this,value)) return true;

			if(value == null) return false;

			var that = (ClanLocation)value;

			if(GetHashCode() != that.GetHashCode()) return false;

			if(!Document.AreEquals(this._id, that._id)) return false;
			if(!Document.AreEquals(this._name, that._name)) return false;

			return true;
		}

		public override int GetHashCode() {
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as ClanLocation);
		}
		
			public int CompareTo(ClanLocation other) {
			if (other == null) return 1;


			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		
		public static bool operator ==(ClanLocation value1, ClanLocation value2) {
			return object.Equals(value1, value2);
		}
		
		public static bool operator !=(ClanLocation value1, ClanLocation value2) {
			return !object.Equals(value1, value2);
		}

		int ComputeHashCode() {
			unchecked {
				return this.GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._name);
			}
		}
		
		public override string ToString() {
			var builder = new StringBuilder();
			builder
				.Append("Id: ").Append(this._id).Append(", ")
				.Append("Name: ").Append((string)this._name).Append(", ")
			;
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
	}

}
#pragma warning restore 660,661

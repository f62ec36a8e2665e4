#pragma warning disable 660,661

using System.CodeDom.Compiler;
using System.Text;
using System;

namespace Evrino.MadDogs.GameParameters {
	[GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class StatusEffects : Document, IEquatable<StatusEffects>, IComparable, IComparable<StatusEffects> {

		readonly int hashCode;
		readonly string _id;
		readonly LocalizedString _name;
		readonly LocalizedString _description;
		readonly short _kindOfStatus;
		readonly int _value;

		public string Id { get { return _id; } }
		public string Name { get { return _name != null ? _name.Value : null; } }
		public string Description { get { return _description != null ? _description.Value : null; } }
		public short KindOfStatus { get { return _kindOfStatus; } }
		public int Value { get { return _value; } }

		public StatusEffects(string id, LocalizedString name, LocalizedString description, short kindOfStatus, int value) {
			this._id = id;
			this._name = name;
			this._description = description;
			this._kindOfStatus = kindOfStatus;
			this._value = value;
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
			_description?.SetLanguage(languageId);
			}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			
			visitor.Visit(this);
		}

		public bool Equals(StatusEffects other) {
			return this.Equals((object)other);
		}

		public override bool Equals(object value) {
			if (!(value is StatusEffects)) return false;

			if (object.ReferenceEquals(this,value)) return true;

			if(value == null) return false;

			var that = (StatusEffects)value;

			if(GetHashCode() != that.GetHashCode()) return false;

			if(!Document.AreEquals(this._id, that._id)) return false;
			if(!Document.AreEquals(this._name, that._name)) return false;
			if(!Document.AreEquals(this._description, that._description)) return false;
			if(!Document.AreEquals(this._kindOfStatus, that._kindOfStatus)) return false;
			if(!Document.AreEquals(this._value, that._value)) return false;

			return true;
		}

		public override int GetHashCode() {
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as StatusEffects);
		}
		
			public int CompareTo(StatusEffects other) {
			if (other == null) return 1;


			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		
		public static bool operator ==(StatusEffects value1, StatusEffects value2) {
			return object.Equals(value1, value2);
		}
		
		public static bool operator !=(StatusEffects value1, StatusEffects value2) {
			return !object.Equals(value1, value2);
		}

		int ComputeHashCode() {
			unchecked {
				return this.GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._name)
				+ Document.GetHashCodeFor(this._description)
				+ Document.GetHashCodeFor(this._kindOfStatus)
				+ Document.GetHashCodeFor(this._value);
			}
		}
		
		public override string ToString() {
			var builder = new StringBuilder();
			builder
				.Append("Id: ").Append(this._id).Append(", ")
				.Append("Name: ").Append((string)this._name).Append(", ")
				.Append("Description: ").Append((string)this._description).Append(", ")
				.Append("Kind Of Status: ").Append(this._kindOfStatus).Append(", ")
				.Append("Value: ").Append(this._value).Append(", ")
			;
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
	}

}
#pragma warning restore 660,661

#pragma warning disable 660,661

using System.CodeDom.Compiler;
using System.Text;
using System;

namespace Evrino.MadDogs.GameParameters {
	[GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class AdviceString : Document, IEquatable<AdviceString>, IComparable, IComparable<AdviceString> {

		readonly int hashCode;
		readonly string _id;
		readonly LocalizedString _text;

		public string Id { get { return _id; } }
		public string Text { get { return _text != null ? _text.Value : null; } }

		public AdviceString(string id, LocalizedString text) {
			this._id = id;
			this._text = text;
			this.hashCode = ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			SetLanguage(languageId);
				}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
			_text?.SetLanguage(languageId);
			}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			
			visitor.Visit(this);
		}

		public bool Equals(AdviceString other) {
			return this.Equals((object)other);
		}

		public override bool Equals(object value) {
			if (!(value is AdviceString)) return false;

			if (object.ReferenceEquals(this,value)) return true;

			if(value == null) return false;

			var that = (AdviceString)value;

			if(GetHashCode() != that.GetHashCode()) return false;

			if(!Document.AreEquals(this._id, that._id)) return false;
			if(!Document.AreEquals(this._text, that._text)) return false;

			return true;
		}

		public override int GetHashCode() {
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as AdviceString);
		}
		
			public int CompareTo(AdviceString other) {
			if (other == null) return 1;


			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		
		public static bool operator ==(AdviceString value1, AdviceString value2) {
			return object.Equals(value1, value2);
		}
		
		public static bool operator !=(AdviceString value1, AdviceString value2) {
			return !object.Equals(value1, value2);
		}

		int ComputeHashCode() {
			unchecked {
				return this.GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._text);
			}
		}
		
		public override string ToString() {
			var builder = new StringBuilder();
			builder
				.Append("Id: ").Append(this._id).Append(", ")
				.Append("Текст: ").Append((string)this._text).Append(", ")
			;
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
	}

}
#pragma warning restore 660,661

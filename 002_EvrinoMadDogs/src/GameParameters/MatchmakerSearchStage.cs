#pragma warning disable 660,661

using System.CodeDom.Compiler;
using System.Text;
using System;

namespace Evrino.MadDogs.GameParameters {
	[GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class MatchmakerSearchStage : Document, IEquatable<MatchmakerSearchStage>, IComparable, IComparable<MatchmakerSearchStage> {

		readonly int hashCode;
		readonly int _id;
		readonly TimeSpan _time;
		readonly int _range;

		public int Id { get { return _id; } }
		public TimeSpan Time { get { return _time; } }
		public int Range { get { return _range; } }

		public MatchmakerSearchStage(int id, TimeSpan time, int range) {
			this._id = id;
			this._time = time;
			this._range = range;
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
		}

		public bool Equals(MatchmakerSearchStage other) {
			return this.Equals((object)other);
		}

		public override bool Equals(object value) {
			if (!(value is MatchmakerSearchStage)) return false;

			if (object.ReferenceEquals(this,value)) return true;

			if(value == null) return false;

			var that = (MatchmakerSearchStage)value;

			if(GetHashCode() != that.GetHashCode()) return false;

			if(!Document.AreEquals(this._id, that._id)) return false;
			if(!Document.AreEquals(this._time, that._time)) return false;
			if(!Document.AreEquals(this._range, that._range)) return false;

			return true;
		}

		public override int GetHashCode() {
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as MatchmakerSearchStage);
		}
		
		public int CompareTo(MatchmakerSearchStage other) {
			if (other == null) return 1;

			return this.Id.CompareTo(other.Id);
		}
		
		public static bool operator ==(MatchmakerSearchStage value1, MatchmakerSearchStage value2) {
			return object.Equals(value1, value2);
		}
		
		public static bool operator !=(MatchmakerSearchStage value1, MatchmakerSearchStage value2) {
			return !object.Equals(value1, value2);
		}

		int ComputeHashCode() {
			unchecked {
				return this.GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._time)
				+ Document.GetHashCodeFor(this._range);
			}
		}
		
		public override string ToString() {
			var builder = new StringBuilder();
			builder
				.Append("Id: ").Append(this._id).Append(", ")
				.Append("Time: ").Append(this._time).Append(", ")
				.Append("Range: ").Append(this._range).Append(", ")
			;
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
	}

}
#pragma warning restore 660,661

#pragma warning disable 660,661

using System.CodeDom.Compiler;
using System.IO;
using System.Text;
using System;

namespace Evrino.MadDogs.GameParameters {
	[GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class RoadType : Document, IEquatable<RoadType>, IComparable, IComparable<RoadType> {

		readonly int hashCode;
		readonly string _id;
		readonly string _path;

		public string Id { get { return _id; } }
		public string Path { get { return _path; } }

		public RoadType(string id, string path) {
			this._id = id;
			this._path = path;
			this.hashCode = ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId) {
			if(gameData == null) throw new ArgumentNullException("gameData");
			if(languageId == null) throw new ArgumentNullException("languageId");

			SetLanguage(languageId);
		}
		protected internal override void SetLanguage(string languageId) {
			if(languageId == null) throw new ArgumentNullException("languageId");
		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if(visitor == null) throw new ArgumentNullException("visitor");
			
			visitor.Visit(this);
		}

		public bool Equals(RoadType other) {
			return this.Equals((object)other);
		}

		public override bool Equals(object value) {
			if(!(value is RoadType)) return false;

			if (object.ReferenceEquals(this,value)) return true;

			if(value == null) return false;

			var that = (RoadType)value;

			if(GetHashCode() != that.GetHashCode()) return false;

			if(!Document.AreEquals(this._id, that._id)) return false;
			if(!Document.AreEquals(this._path, that._path)) return false;

			return true;
		}

		public override int GetHashCode() {
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as RoadType);
		}
		
		public int CompareTo(RoadType other) {
			if (other == null) return 1;


			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		
		public static bool operator ==(RoadType value1, RoadType value2) {
			return object.Equals(value1, value2);
		}
		
		public static bool operator !=(RoadType value1, RoadType value2) {
			return !object.Equals(value1, value2);
		}

		int ComputeHashCode() {
			unchecked {
				return this.GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._path);
			}
		}
		
		public override string ToString() {
			var builder = new StringBuilder();
			builder
				.Append("Id: ").Append(this._id).Append(", ")
				.Append("Path: ").Append(this._path).Append(", ")
			;
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
	}

}
#pragma warning restore 660,661

using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters {
	/// <summary>Generated from 'Source/GameParameters.gdoc'</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class PlaycardPrefab : Document, IEquatable<PlaycardPrefab>, IComparable, IComparable<PlaycardPrefab> {
		// Документация смотри в файле GameParameters.gdoc.xml
		private readonly int hashCode;

		private readonly string                         _id;
		private readonly string                         _name;
		private readonly string                         _fullPath;
		public string Id {
			get { return this._id; }
		}
		public string Name {
			get { return this._name; }
		}
		public string FullPath {
			get { return this._fullPath; }
		}
		public PlaycardPrefab(string id, string name, string fullPath) {
			this._id = id;
			this._name = name;
			this._fullPath = fullPath;
			this.hashCode = this.ComputeHashCode();
		}
		#pragma warning disable 0612
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			#pragma warning restore 0612
		}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		public bool Equals(PlaycardPrefab other) {
			return this.Equals((object)other);
		}

		public override bool Equals(object value) {
			if (!(value is PlaycardPrefab)) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			var another = (PlaycardPrefab)value;
			return GetHashCode() == another.GetHashCode()
				&& AreEquals(this._id, another._id)
				&& AreEquals(this._name, another._name)
				&& AreEquals(this._fullPath, another._fullPath)
				;
		}
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return CompareTo(obj as PlaycardPrefab);
		}
		public int CompareTo(PlaycardPrefab other) {
			if (other == null) return 1;
			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static bool operator ==(PlaycardPrefab value1, PlaycardPrefab value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(PlaycardPrefab value1, PlaycardPrefab value2) {
			return !Equals(value1, value2);
		}

		#pragma warning restore 0612

		private int ComputeHashCode() {
			unchecked {
				return 
				  this.GetType().Name.GetHashCode()
				+ GetHashCodeFor(this._id)
				+ GetHashCodeFor(this._name)
				+ GetHashCodeFor(this._fullPath)
				;
			}
		}

		public override string ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Prefab Name: ").Append(this._name).Append(", ");
			sb.Append("Full Path: ").Append(this._fullPath).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

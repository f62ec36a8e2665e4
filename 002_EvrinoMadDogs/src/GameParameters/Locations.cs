using System;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.IO.Compression;
using GameDevWare.Dynamic.Expressions;
using Expressions = GameDevWare.Dynamic.Expressions;


namespace Evrino.MadDogs.GameParameters {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class Location : Document, System.IEquatable<Location>, System.IComparable, System.IComparable<Location> {
		private readonly int hashCode;
		private readonly string _id;
		private readonly string _grid;
		private readonly int _width;
		private readonly int _height;
		private readonly ReadOnlyList<LocationZone> _zones;
		private readonly DocumentReference<SoundEventAmbient> _ambientSound;

		public string Id { get { return this._id; } }
		public string Grid { get { return this._grid; } }
		public int Width { get { return this._width; } }
		public int Height { get { return this._height; } }
		public ReadOnlyList<LocationZone> Zones { get { return this._zones; } }
		public SoundEventAmbient AmbientSound { get { return (this._ambientSound != null ? this._ambientSound.Value : null);  } }


		public Location ( string id, string grid, int width, int height, ReadOnlyList<LocationZone> zones, DocumentReference<SoundEventAmbient> ambientSound ) {
 			this._id = id;
			this._grid = grid;
			this._width = width;
			this._height = height;
			this._zones = zones;
			Document.EmptyIfNull(ref this._zones);
			this._ambientSound = ambientSound;
			this.hashCode = ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			SetLanguage(languageId);

			if (this._ambientSound != null) {
				this._ambientSound.Resolve(gameData.FindDocument);

			}
		}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");

			visitor.Visit(this);
			for (var i = 0; i < this._zones.Count; i++) {
				this._zones[i].Apply(visitor);
			}
		}
		public bool Equals (Location other) { return this.Equals((object)other); }
		public override bool Equals (object value) {
			if (!(value is Location)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			var otherLocation = (Location)value;
			if (this.GetHashCode() != otherLocation.GetHashCode())
				return false;
			return 
				AreEquals(this._id,otherLocation._id) &&
				AreEquals(this._grid,otherLocation._grid) &&
				AreEquals(this._width,otherLocation._width) &&
				AreEquals(this._height,otherLocation._height) &&
				AreEquals(this._zones,otherLocation._zones) &&
				AreEquals(this._ambientSound,otherLocation._ambientSound) && true;
		}
		public override int GetHashCode() { return this.hashCode; }
		int System.IComparable.CompareTo (object obj) { return this.CompareTo(obj as Location); }

		public int CompareTo (Location other) {
			if (other == null) return 1;
			return String.Compare(Id, other.Id, StringComparison.Ordinal);
		}

		public static bool operator == (Location value1, Location value2) { return object.Equals(value1, value2); }
		public static bool operator != (Location value1, Location value2) { return !object.Equals(value1, value2); }

		private int ComputeHashCode() {
			return
				this.GetType().Name.GetHashCode() + 
				GetHashCodeFor(this._id) + 
				GetHashCodeFor(this._grid) + 
				GetHashCodeFor(this._width) + 
				GetHashCodeFor(this._height) + 
				GetHashCodeFor(this._zones) + 
				GetHashCodeFor(this._ambientSound) + 0;
		}
		public override string ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Grid: ").Append(this._grid).Append(", ");
			sb.Append("Width: ").Append(this._width).Append(", ");
			sb.Append("Height: ").Append(this._height).Append(", ");
			sb.Append("Zones: ").Append(this._zones).Append(", ");
			sb.Append("Ambient Sound: ").Append(this._ambientSound).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}


	[System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class Map : Document, System.IEquatable<Map>, System.IComparable, System.IComparable<Map> {
		private readonly int hashCode;
		private readonly string _id;
		private readonly DocumentReference<Location> _location;

		public string Id { get { return this._id; } }
		public Location Location { get { return (this._location != null ? this._location.Value : null);  } }


		public Map ( string id, DocumentReference<Location> location ) {
 			this._id = id;
			this._location = location;
			this.hashCode = ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			SetLanguage(languageId);

			if (this._location != null) {
				this._location.Resolve(gameData.FindDocument);

			}
		}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");

			visitor.Visit(this);
		}
		public bool Equals (Map other) { return this.Equals((object)other); }
		public override bool Equals (object value) {
			if (!(value is Map)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			var otherMap = (Map)value;
			if (this.GetHashCode() != otherMap.GetHashCode())
				return false;
			return 
				AreEquals(this._id,otherMap._id) &&
				AreEquals(this._location,otherMap._location) && true;
		}
		public override int GetHashCode() { return this.hashCode; }
		int System.IComparable.CompareTo (object obj) { return this.CompareTo(obj as Map); }

		public int CompareTo (Map other) {
			if (other == null) return 1;
			return String.Compare(Id, other.Id, StringComparison.Ordinal);
		}

		public static bool operator == (Map value1, Map value2) { return object.Equals(value1, value2); }
		public static bool operator != (Map value1, Map value2) { return !object.Equals(value1, value2); }

		private int ComputeHashCode() {
			return
				this.GetType().Name.GetHashCode() + 
				GetHashCodeFor(this._id) + 
				GetHashCodeFor(this._location) + 0;
		}
		public override string ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Location: ").Append(this._location).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

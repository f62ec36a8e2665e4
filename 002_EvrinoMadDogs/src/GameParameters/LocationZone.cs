using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters {
	/// <summary>Generated from 'Source/GameParameters.gdoc'</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class LocationZone : Document, IEquatable<LocationZone>, IComparable, IComparable<LocationZone> {
		// Документация смотри в файле GameParameters.gdoc.xml
		private readonly int hashCode;

		private readonly string                         _id;
		private readonly LocationZoneKind               _kind;
		private readonly LocationZoneZoneGeneratorExpression                _zoneGenerator;
		private readonly int                                                _centerX;
		private readonly int                                                _centerY;
		private readonly float                                              _direction;
		public string Id {
			get { return this._id; }
		}
		public LocationZoneKind Kind {
			get { return this._kind; }
		}
		public LocationZoneZoneGeneratorExpression ZoneGenerator {
			get { return this._zoneGenerator; }
		}
		public int CenterX {
			get { return this._centerX; }
		}
		public int CenterY {
			get { return this._centerY; }
		}
		public float Direction {
			get { return this._direction; }
		}
		public LocationZone(string id, LocationZoneKind kind, Dictionary<string, object> zoneGenerator, int centerX, int centerY, float direction) {
			this._id = id;
			this._kind = kind;
			this._zoneGenerator = CreateFormula< LocationZoneZoneGeneratorExpression >(zoneGenerator, n => new LocationZoneZoneGeneratorExpression(n), "LocationZone", "ZoneGenerator", this._id);
			this._centerX = centerX;
			this._centerY = centerY;
			this._direction = direction;
			this.hashCode = this.ComputeHashCode();
		}
		#pragma warning disable 0612
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			#pragma warning restore 0612
			if (this._zoneGenerator != null) {
				this._zoneGenerator.Context.@this = this;
			}
		}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		public bool Equals(LocationZone other) {
			return this.Equals((object)other);
		}

		public override bool Equals(object value) {
			if (!(value is LocationZone)) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			var another = (LocationZone)value;
			return GetHashCode() == another.GetHashCode()
				&& AreEquals(this._id, another._id)
				&& AreEquals(this._kind, another._kind)
				&& AreEquals(this._zoneGenerator, another._zoneGenerator)
				&& AreEquals(this._centerX, another._centerX)
				&& AreEquals(this._centerY, another._centerY)
				&& AreEquals(this._direction, another._direction)
				;
		}
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return CompareTo(obj as LocationZone);
		}
		public int CompareTo(LocationZone other) {
			if (other == null) return 1;
			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static bool operator ==(LocationZone value1, LocationZone value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(LocationZone value1, LocationZone value2) {
			return !Equals(value1, value2);
		}

		#pragma warning restore 0612

		private int ComputeHashCode() {
			unchecked {
				return 
				  this.GetType().Name.GetHashCode()
				+ GetHashCodeFor(this._id)
				+ GetHashCodeFor(this._kind)
				+ GetHashCodeFor(this._zoneGenerator)
				+ GetHashCodeFor(this._centerX)
				+ GetHashCodeFor(this._centerY)
				+ GetHashCodeFor(this._direction)
				;
			}
		}

		public override string ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Kind: ").Append(this._kind).Append(", ");
			sb.Append("Shape: ").Append(this._zoneGenerator).Append(", ");
			sb.Append("Center X: ").Append(this._centerX).Append(", ");
			sb.Append("Center Y: ").Append(this._centerY).Append(", ");
			sb.Append("Direction Angle: ").Append(this._direction).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

#pragma warning disable 1591
namespace Evrino.MadDogs.GameParameters {
	using System;
	using System.CodeDom.Compiler;

	[GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class CarIconSet : Document, IEquatable<CarIconSet>, IComparable, IComparable<CarIconSet> {

		private readonly Int32 hashCode;
        
        private readonly String _id;
        private readonly Icon _big;
        private readonly Icon _medium;
        private readonly Icon _small;

        public String Id { get { return this._id; } }

        public Icon Big { get { return this._big; } }

        public Icon Medium { get { return this._medium; } }

        public Icon Small { get { return this._small; } }

        public CarIconSet (String id, Icon big, Icon medium, Icon small) {
        	this._id = id;
			this._big = big;
			this._medium = medium;
			this._small = small;
			this.hashCode = this.ComputeHashCode();
		} 

		protected internal override void Init(GameData gameData, String languageId) {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
		}

		protected internal override void SetLanguage(String languageId) {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }
		
		protected internal override void Apply(GameData.Visitor visitor) {
            if (visitor == null) throw new ArgumentNullException("visitor");
            visitor.Visit(this);
			if (this._big != null) {
				this._big.Apply(visitor);
			}
			if (this._medium != null) {
				this._medium.Apply(visitor);
			}
			if (this._small != null) {
				this._small.Apply(visitor);
			}
        }

        public Boolean Equals(CarIconSet other) {
            return object.Equals(this, other);
        }

        public override Boolean Equals(Object value) {
            if (!(value is CarIconSet))
                return false;
            else if (System.Object.ReferenceEquals(this, value))
                return true;
            else if (value == null)
                return false;
            else {
                var other = (CarIconSet)value;
                return this.GetHashCode() == other.GetHashCode() && AreEquals(this._id, other._id) && AreEquals(this._big, other._big) && AreEquals(this._medium, other._medium) && AreEquals(this._small, other._small);
            }
        }

        public override Int32 GetHashCode() {
            return this.hashCode;
        }

        Int32 IComparable.CompareTo(Object obj) {
            return this.CompareTo(obj as CarIconSet);
        }

        public Int32 CompareTo(CarIconSet other) {
            if (other == null)
                return 1;
            else 
                return String.CompareOrdinal(this.Id, other.Id);
        }

        public static Boolean operator ==(CarIconSet value1, CarIconSet value2) {
            return object.Equals(value1, value2);
        }

        public static Boolean operator !=(CarIconSet value1, CarIconSet value2) {
            return !object.Equals(value1, value2);
        }

        private Int32 ComputeHashCode() {
            return this.GetType().Name.GetHashCode() + GetHashCodeFor(this._id) + GetHashCodeFor(this._big) + GetHashCodeFor(this._medium) + GetHashCodeFor(this._small);
        }

        public override String ToString() {
			var sb = new System.Text.StringBuilder();
            sb.Append("Id: ").Append(this._id).Append(", ");
            sb.Append("Big: ").Append(this._big).Append(", ");
            sb.Append("Medium: ").Append(this._medium).Append(", ");
            sb.Append("Small: ").Append(this._small).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }
    } 
#pragma warning restore 1591
}

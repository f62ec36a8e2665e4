#pragma warning disable 1591
namespace Evrino.MadDogs.GameParameters {
	using System;
	using System.CodeDom.Compiler;

	[GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class ItemIconSet : Document, IEquatable<ItemIconSet>, IComparable, IComparable<ItemIconSet> {

		private readonly Int32 hashCode;
        
        private readonly String _id;
        private readonly Icon _small;
        private readonly Icon _big;

        public String Id { get { return this._id; } }

        public Icon Small { get { return this._small; } }

        public Icon Big { get { return this._big; } }

        public ItemIconSet (String id, Icon small, Icon big) {
        	this._id = id;
			this._small = small;
			this._big = big;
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
			if (this._small != null) {
				this._small.Apply(visitor);
			}
			if (this._big != null) {
				this._big.Apply(visitor);
			}
        }

        public Boolean Equals(ItemIconSet other) {
            return object.Equals(this, other);
        }

        public override Boolean Equals(Object value) {
            if (!(value is ItemIconSet))
                return false;
            else if (System.Object.ReferenceEquals(this, value))
                return true;
            else if (value == null)
                return false;
            else {
                var other = (ItemIconSet)value;
                return this.GetHashCode() == other.GetHashCode() && AreEquals(this._id, other._id) && AreEquals(this._small, other._small) && AreEquals(this._big, other._big);
            }
        }

        public override Int32 GetHashCode() {
            return this.hashCode;
        }

        Int32 IComparable.CompareTo(Object obj) {
            return this.CompareTo(obj as ItemIconSet);
        }

        public Int32 CompareTo(ItemIconSet other) {
            if (other == null)
                return 1;
            else 
                return String.CompareOrdinal(this.Id, other.Id);
        }

        public static Boolean operator ==(ItemIconSet value1, ItemIconSet value2) {
            return object.Equals(value1, value2);
        }

        public static Boolean operator !=(ItemIconSet value1, ItemIconSet value2) {
            return !object.Equals(value1, value2);
        }

        private Int32 ComputeHashCode() {
            return this.GetType().Name.GetHashCode() + GetHashCodeFor(this._id) + GetHashCodeFor(this._small) + GetHashCodeFor(this._big);
        }

        public override String ToString() {
			var sb = new System.Text.StringBuilder();
            sb.Append("Id: ").Append(this._id).Append(", ");
            sb.Append("Small: ").Append(this._small).Append(", ");
            sb.Append("Big: ").Append(this._big).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }
    } 
#pragma warning restore 1591
}

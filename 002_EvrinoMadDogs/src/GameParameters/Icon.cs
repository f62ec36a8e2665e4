#pragma warning disable 1591
namespace Evrino.MadDogs.GameParameters {
	using System;
	using System.CodeDom.Compiler;

	[GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class Icon : Document, IEquatable<Icon>, IComparable, IComparable<Icon> {

		private readonly Int32 hashCode;
        
        private readonly String _id;
        private readonly String _path;
        private readonly String _name;
        private readonly Int32 _width;
        private readonly Int32 _height;

        public String Id { get { return this._id; } }

        public String Path { get { return this._path; } }

        public String Name { get { return this._name; } }

        public Int32 Width { get { return this._width; } }

        public Int32 Height { get { return this._height; } }

        public Icon (String id, String path, String name, Int32 width, Int32 height) {
        	this._id = id;
			this._path = path;
			this._name = name;
			this._width = width;
			this._height = height;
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
        }

        public Boolean Equals(Icon other) {
            return object.Equals(this, other);
        }

        public override Boolean Equals(Object value) {
            if (!(value is Icon))
                return false;
            else if (System.Object.ReferenceEquals(this, value))
                return true;
            else if (value == null)
                return false;
            else {
                var other = (Icon)value;
                return this.GetHashCode() == other.GetHashCode() && AreEquals(this._id, other._id) && AreEquals(this._path, other._path) && AreEquals(this._name, other._name) && AreEquals(this._width, other._width) && AreEquals(this._height, other._height);
            }
        }

        public override Int32 GetHashCode() {
            return this.hashCode;
        }

        Int32 IComparable.CompareTo(Object obj) {
            return this.CompareTo(obj as Icon);
        }

        public Int32 CompareTo(Icon other) {
            if (other == null)
                return 1;
            else 
                return String.CompareOrdinal(this.Id, other.Id);
        }

        public static Boolean operator ==(Icon value1, Icon value2) {
            return object.Equals(value1, value2);
        }

        public static Boolean operator !=(Icon value1, Icon value2) {
            return !object.Equals(value1, value2);
        }

        private Int32 ComputeHashCode() {
            return this.GetType().Name.GetHashCode() + GetHashCodeFor(this._id) + GetHashCodeFor(this._path) + GetHashCodeFor(this._name) + GetHashCodeFor(this._width) + GetHashCodeFor(this._height);
        }

        public override String ToString() {
			var sb = new System.Text.StringBuilder();
            sb.Append("Id: ").Append(this._id).Append(", ");
            sb.Append("Path: ").Append(this._path).Append(", ");
            sb.Append("Name: ").Append(this._name).Append(", ");
            sb.Append("Width: ").Append(this._width).Append(", ");
            sb.Append("Height: ").Append(this._height).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }
    }
} 
#pragma warning restore 1591

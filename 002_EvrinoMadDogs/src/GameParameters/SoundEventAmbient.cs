namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.CodeDom.Compiler;
    using System.Text;

    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class SoundEventAmbient
        : Document,
            IEquatable<SoundEventAmbient>,
            IComparable,
            IComparable<SoundEventAmbient>
    {
        private readonly int hashCode;

        private readonly string _id;

        private readonly string _name;

        public string Id
        {
            get
            {
                return this._id;
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
        }

        public SoundEventAmbient(string id, string name)
        {
            this._id = id;
            this._name = name;

            this.hashCode = this.ComputeHashCode();
        }

        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null)
                throw new ArgumentNullException("gameData");
            if (languageId == null)
                throw new ArgumentNullException("languageId");

            this.SetLanguage(languageId);
        }

        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null)
                throw new ArgumentNullException("languageId");
        }

        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null)
                throw new ArgumentNullException("visitor");

            visitor.Visit(this);
        }

        public bool Equals(SoundEventAmbient other)
        {
            return this.Equals((object)other);
        }

        public override bool Equals(object value)
        {
            if (!(value is SoundEventAmbient))
                return false;
            if (ReferenceEquals(this, value))
                return true;
            if (value == null)
                return false;

            var other = (SoundEventAmbient)value;

            return this.GetHashCode() == other.GetHashCode() && AreEquals(this._id, other._id) && AreEquals(this._name, other._name);
        }

        public override int GetHashCode()
        {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as SoundEventAmbient);
        }

        public int CompareTo(SoundEventAmbient other)
        {
            if (other == (SoundEventAmbient)null)
                return 1;

            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        public static bool operator==(SoundEventAmbient value1, SoundEventAmbient value2)
        {
            return object.Equals(value1, value2);
        }

        public static bool operator!=(SoundEventAmbient value1, SoundEventAmbient value2)
        {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode()
        {
            return (this.GetType().Name.GetHashCode() + GetHashCodeFor(this._id) + GetHashCodeFor(this._name));
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Id: ").Append(this._id).Append(", ");
            stringBuilder.Append("Name: ").Append(this._name).Append(", ");
            if (stringBuilder.Length > 2)
                stringBuilder.Length -= 2;
            return stringBuilder.ToString();
        }
    }
}

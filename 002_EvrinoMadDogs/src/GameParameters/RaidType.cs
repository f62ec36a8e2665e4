using System;
using System.CodeDom.Compiler;


namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed partial class RaidType : Document, IEquatable<RaidType>, IComparable, IComparable<RaidType>
    {
        readonly int hashCode;

        public string Id {
            get { return this._id; }
        }
        readonly string _id;

        public int Quantity {
            get { return this._quantity; }
        }
        readonly int _quantity;

        public string Title {
            get { return this._title != default(LocalizedString) ? this._title.Value : default(string); }
        }
        readonly LocalizedString _title;

        public ItemIconSet Icon {
            get { return this._icon != null ? this._icon.Value : default(ItemIconSet); }
        }
        readonly DocumentReference<ItemIconSet> _icon;


        public RaidType(string id, int quantity, LocalizedString title, DocumentReference<ItemIconSet> icon)
        {
            this._id = id;
            this._quantity = quantity;
            this._title = title;
            this._icon = icon;

            this.hashCode = this.ComputeHashCode();
        }



        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");


            this.SetLanguage(languageId);

            if (this._icon != null)
            {
                this._icon.Resolve(gameData.FindDocument);
            }
        }

        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");



            if (this._title != default(LocalizedString)) this._title.SetLanguage(languageId);
        }

        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new System.ArgumentNullException("visitor");

            visitor.Visit(this);
        }

        public bool Equals(RaidType other)
        {
            return this.Equals((object)other);
        }
        public override bool Equals(object value)
        {
            if (!(value is RaidType)) return false;
            else if ((object)this == value) return true;
            else if (value == null) return false;
            else
            {
                var other = (RaidType)value;
                return this.GetHashCode() == other.GetHashCode() &&
                    AreEquals(this._id, other._id) &&
                    AreEquals(this._quantity, other._quantity) &&
                    AreEquals(this._title, other._title) &&
                    AreEquals(this._icon, other._icon) &&
                true;
            }
        }
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as RaidType);
        }
        public int CompareTo(RaidType other)
        {
            if (other == default(RaidType)) return 1;
            else return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        public static bool operator ==(RaidType value1, RaidType value2)
        {
            return object.Equals(value1, value2);
        }
        public static bool operator !=(RaidType value1, RaidType value2)
        {
            return !object.Equals(value1, value2);
        }
        int ComputeHashCode()
        {
            return
                this.GetType().Name.GetHashCode() +
                GetHashCodeFor(this._id) +
                GetHashCodeFor(this._quantity) +
                GetHashCodeFor(this._title) +
                GetHashCodeFor(this._icon) +
            0;
        }

        public override string ToString()
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("Id: ").Append(this._id).Append(", ");
            stringBuilder.Append("Quantity: ").Append(this._quantity).Append(", ");
            stringBuilder.Append("Title: ").Append((string)this._title).Append(", ");
            stringBuilder.Append("Icon: ").Append(this._icon).Append(", ");
            if (stringBuilder.Length > 2) stringBuilder.Length -= 2;
            return stringBuilder.ToString();
        }
    } // RaidType

}

namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.CodeDom.Compiler;
    using System.Text;

    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class ArmorItemTemplate
        : Document,
            IEquatable<ArmorItemTemplate>,
            IComparable,
            IComparable<ArmorItemTemplate>
    {
        private readonly int hashCode;

        private readonly string _id;

        private readonly ItemTemplate _item;

        private readonly ReadOnlyList<ItemBonusTemplate> _bonuses;

        public string Id
        {
            get
            {
                return this._id;
            }
        }

        public ItemTemplate Item
        {
            get
            {
                return this._item;
            }
        }

        public ReadOnlyList<ItemBonusTemplate> Bonuses
        {
            get
            {
                return this._bonuses;
            }
        }

        public ArmorItemTemplate(string id, ItemTemplate item, ReadOnlyList<ItemBonusTemplate> bonuses)
        {
            this._id = id;
            this._item = item;
            this._bonuses = bonuses;
            EmptyIfNull(ref this._bonuses);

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

            if (this._item != null)
                this._item.Apply(visitor);

            for (int i = 0; i < this._bonuses.Count; i++)
                this._bonuses[i].Apply(visitor);
        }

        public bool Equals(ArmorItemTemplate other)
        {
            return this.Equals((object)other);
        }

        public override bool Equals(object value)
        {
            if (!(value is ArmorItemTemplate))
                return false;
            if (ReferenceEquals(this, value))
                return true;
            if (value == null)
                return false;

            var other = (ArmorItemTemplate)value;

            return this.GetHashCode() == other.GetHashCode() && AreEquals(this._id, other._id) && AreEquals(this._item, other._item) && AreEquals(this._bonuses, other._bonuses);
        }

        public override int GetHashCode()
        {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as ArmorItemTemplate);
        }

        public int CompareTo(ArmorItemTemplate other)
        {
            if (other == (ArmorItemTemplate)null)
                return 1;

            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        public static bool operator==(ArmorItemTemplate value1, ArmorItemTemplate value2)
        {
            return object.Equals(value1, value2);
        }

        public static bool operator!=(ArmorItemTemplate value1, ArmorItemTemplate value2)
        {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode()
        {
            return (this.GetType().Name.GetHashCode() + GetHashCodeFor(this._id) + GetHashCodeFor(this._item) + GetHashCodeFor(this._bonuses));
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Id: ").Append(this._id).Append(", ");
            stringBuilder.Append("Item: ").Append(this._item).Append(", ");
            stringBuilder.Append("Bonuses: ").Append(this._bonuses).Append(", ");
            if (stringBuilder.Length > 2)
                stringBuilder.Length -= 2;
            return stringBuilder.ToString();
        }
    }
}

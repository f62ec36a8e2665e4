namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.GameParameters;
    
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class CarTemplate : Document, IEquatable<CarTemplate>, IComparable, IComparable<CarTemplate>
    {
        private readonly Int32 hashCode;
        private readonly String _id;
        private readonly DocumentReference<CarIconSet> _iconSet;
        private readonly ItemTemplate _item;
        private readonly ReadOnlyList<AbilityTemplate> _bonuses;

        public void MarkAsPremium()
        {
            this.IsPremium = true;
        }
        
        public String Id
        {
            get { return this._id; }
        }
        
        public CarIconSet IconSet
        {
            get { return this._iconSet != null ? this._iconSet.Value : null; }
        }
        
        public ItemTemplate Item
        {
            get { return this._item; }
        }
        
        public ReadOnlyList<AbilityTemplate> Bonuses
        {
            get { return this._bonuses; }
        }

        public bool IsPremium { get; private set; } = false;

        public CarTemplate(String id, DocumentReference<CarIconSet> iconSet, ItemTemplate item, ReadOnlyList<AbilityTemplate> bonuses)
        {
            this._id = id;
            this._iconSet = iconSet;
            this._item = item;
            this._bonuses = bonuses; EmptyIfNull(ref this._bonuses);
            this.hashCode = this.ComputeHashCode();
        }
    
        protected internal override void Init(GameData gameData, String languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            this.SetLanguage(languageId);
            if (this._iconSet != null) { this._iconSet.Resolve(gameData.FindDocument); }
        }
        
        protected internal override void SetLanguage(String languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }
        
        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException("visitor");
            visitor.Visit(this);
            if (this._item != null) { this._item.Apply(visitor); }
            for (var index = 0; index < this._bonuses.Count; index++) { this._bonuses[index].Apply(visitor); }
        }
        public bool Equals(CarTemplate other)
        {
            return this.Equals((Object)other);
        }

        public override bool Equals(Object value)
        {
            if (!(value is CarTemplate)) return false;
            if (Object.ReferenceEquals(this, value)) return true;
            if (value == null) return false;
            
            var other = (CarTemplate)value;
            return
                this.GetHashCode() == other.GetHashCode() &&
                AreEquals(this._id, other._id) &&
                AreEquals(this._iconSet, other._iconSet) &&
                AreEquals(this._item, other._item) &&
                AreEquals(this._bonuses, other._bonuses);
        }

        public override Int32 GetHashCode()
        {
            return this.hashCode;
        }
        
        Int32 IComparable.CompareTo(Object obj)
        {
            return this.CompareTo(obj as CarTemplate);
        }
        
        public Int32 CompareTo(CarTemplate other)
        {
            if (other == null) return 1;
            return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        
        public static Boolean operator ==(CarTemplate value1, CarTemplate value2)
        {
            return Object.Equals(value1, value2);
        }
        
        public static Boolean operator !=(CarTemplate value1, CarTemplate value2)
        {
            return !Object.Equals(value1, value2);
        }

        private Int32 ComputeHashCode()
        {
            return
                this.GetType().Name.GetHashCode() +
                GetHashCodeFor(this._id) +
                GetHashCodeFor(this._iconSet) +
                GetHashCodeFor(this._item) +
                GetHashCodeFor(this._bonuses);
        }

        public override String ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("Id: ").Append(this._id).Append(", ");
            builder.Append("Icon Set: ").Append(this._iconSet).Append(", ");
            builder.Append("Item: ").Append(this._item).Append(", ");
            builder.Append("Bonuses: ").Append(this._bonuses).Append(", ");
            if (builder.Length > 2) builder.Length -= 2;
            return builder.ToString();

        }
    }
}

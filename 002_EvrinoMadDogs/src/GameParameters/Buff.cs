namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.GameParameters;
    
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class Buff : Document, IEquatable<Buff>, IComparable, IComparable<Buff>
    {
        private readonly Int32 hashCode;
        private readonly String _id;
        private readonly ItemTemplate _item;
        private readonly TimeSpan? _duration;
        private readonly DocumentReference<BuffCoefficient> _coefficient;
        private readonly float _coefficientValue;
        private readonly ReadOnlyList<AbilityTemplate> _abilities;

        public String Id
        {
            get { return this._id; }
        }
        
        public ItemTemplate Item
        {
            get { return this._item; }
        }
        
        public TimeSpan? Duration
        {
            get { return this._duration; }
        }
        
        public BuffCoefficient Coefficient
        {
            get { return this._coefficient != null ? this._coefficient.Value : null; }
        }
        
        public float CoefficientValue
        {
            get { return this._coefficientValue; }
        }
        
        public ReadOnlyList<AbilityTemplate> Abilities
        {
            get { return this._abilities; }
        }
        
        
        public Buff(String id, ItemTemplate item, TimeSpan? duration, DocumentReference<BuffCoefficient> coefficient, float coefficientValue, ReadOnlyList<AbilityTemplate> abilities)
        {
            this._id = id;
            this._item = item;
            this._duration = duration;
            this._coefficient = coefficient;
            this._coefficientValue = coefficientValue;
            this._abilities = abilities; EmptyIfNull(ref this._abilities);
            this.hashCode = this.ComputeHashCode();
        }
    
        protected internal override void Init(GameData gameData, String languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            this.SetLanguage(languageId);
            if (this._coefficient != null) { this._coefficient.Resolve(gameData.FindDocument); }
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
            for (var index = 0; index < this._abilities.Count; index++) { this._abilities[index].Apply(visitor); }
        }
        public bool Equals(Buff other)
        {
            return this.Equals((Object)other);
        }

        public override bool Equals(Object value)
        {
            if (!(value is Buff)) return false;
            if (Object.ReferenceEquals(this, value)) return true;
            if (value == null) return false;
            
            var other = (Buff)value;
            return
                this.GetHashCode() == other.GetHashCode() &&
                AreEquals(this._id, other._id) &&
                AreEquals(this._item, other._item) &&
                AreEquals(this._duration, other._duration) &&
                AreEquals(this._coefficient, other._coefficient) &&
                AreEquals(this._coefficientValue, other._coefficientValue) &&
                AreEquals(this._abilities, other._abilities);
        }

        public override Int32 GetHashCode()
        {
            return this.hashCode;
        }
        
        Int32 IComparable.CompareTo(Object obj)
        {
            return this.CompareTo(obj as Buff);
        }
        
        public Int32 CompareTo(Buff other)
        {
            if (other == null) return 1;
            return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        
        public static Boolean operator ==(Buff value1, Buff value2)
        {
            return Object.Equals(value1, value2);
        }
        
        public static Boolean operator !=(Buff value1, Buff value2)
        {
            return !Object.Equals(value1, value2);
        }

        private Int32 ComputeHashCode()
        {
            return
                this.GetType().Name.GetHashCode() +
                GetHashCodeFor(this._id) +
                GetHashCodeFor(this._item) +
                GetHashCodeFor(this._duration) +
                GetHashCodeFor(this._coefficient) +
                GetHashCodeFor(this._coefficientValue) +
                GetHashCodeFor(this._abilities);
        }

        public override String ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("Id: ").Append(this._id).Append(", ");
            builder.Append("Item: ").Append(this._item).Append(", ");
            builder.Append("Duration: ").Append(this._duration).Append(", ");
            builder.Append("Coefficient: ").Append(this._coefficient).Append(", ");
            builder.Append("Coefficient Value: ").Append(this._coefficientValue).Append(", ");
            builder.Append("Abilities: ").Append(this._abilities).Append(", ");
            if (builder.Length > 2) builder.Length -= 2;
            return builder.ToString();

        }
    }
}

using System;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class PveEnergySettings : Document, IEquatable<PveEnergySettings>, IComparable, IComparable<PveEnergySettings>
    {
        readonly int hashCode;
        
        readonly int _id;
        public int Id { get { return _id; } } 
        
        readonly TimeSpan _energyGenerationPeriod;
        public TimeSpan EnergyGenerationPeriod { get { return _energyGenerationPeriod; } } 
        
        readonly int _energyCapacity;
        public int EnergyCapacity { get { return _energyCapacity; } } 
        
        public PveEnergySettings(int id, TimeSpan energyGenerationPeriod, int energyCapacity)
        {
            this._id = id;
            this._energyGenerationPeriod = energyGenerationPeriod;
            this._energyCapacity = energyCapacity;
            this.hashCode = ComputeHashCode();
        }
        
        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            
            this.SetLanguage(languageId);
        }
        
        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }
        
        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException("visitor");
            
            visitor.Visit(this);
        }
        
        public bool Equals(PveEnergySettings other)
        {
            return this.Equals((object)other);
        }
        
        public override bool Equals(object value)
        {
            if (!(value is PveEnergySettings)) return false;
            else if (ReferenceEquals(this, value)) return true;
            else if (value == null) return false;
            else
            {
                var other = (PveEnergySettings)value;
                var hashCode1 = this.GetHashCode();
                var hashCode2 = other.GetHashCode();
                return hashCode1 == hashCode2
                    && AreEquals<Int32>(this._id, other._id)
                    && AreEquals<TimeSpan>(this._energyGenerationPeriod, other._energyGenerationPeriod)
                    && AreEquals<Int32>(this._energyCapacity, other._energyCapacity);
            }
        }
        
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        
        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as PveEnergySettings);
        }
        
        public int CompareTo(PveEnergySettings other)
        {
            if (other == (PveEnergySettings)null) return 1;
            else return Id.CompareTo(other.Id);
        }
        
        public static bool operator ==(PveEnergySettings value1, PveEnergySettings value2)
        {
            return Object.Equals(value1, value2);
        }
        
        public static bool operator !=(PveEnergySettings value1, PveEnergySettings value2)
        {
            return !Object.Equals(value1, value2);
        }
        
        private int ComputeHashCode()
        {
            return this.GetType().Name.GetHashCode()
                 + GetHashCodeFor<Int32>(this._id)
                 + GetHashCodeFor<TimeSpan>(this._energyGenerationPeriod)
                 + GetHashCodeFor<Int32>(this._energyCapacity);
        }
        
        public override string ToString()
        {
            var strBuilder = new StringBuilder();
            strBuilder.Append("Id: ").Append(this._id).Append(", ");
            strBuilder.Append("Energy Generation Period: ").Append(this._energyGenerationPeriod).Append(", ");
            strBuilder.Append("Energy Capacity: ").Append(this._energyCapacity).Append(", ");
            if (strBuilder.Length > 2) strBuilder.Length -= 2;
            return strBuilder.ToString();
        }
    }
}

using System;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class DailyRewardTemplate : Document, IEquatable<DailyRewardTemplate>, IComparable, IComparable<DailyRewardTemplate>
    {
        readonly int hashCode;
        
        readonly int _id;
        public int Id { get { return _id; } } 
        
        readonly int _day;
        public int Day { get { return _day; } } 
        
        readonly ItemWithQuantity _reward;
        public ItemWithQuantity Reward { get { return _reward; } } 
        
        public DailyRewardTemplate(int id, int day, ItemWithQuantity reward)
        {
            this._id = id;
            this._day = day;
            this._reward = reward;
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
            if (this._reward != null)
            {
                this._reward.Apply(visitor);
            }
        }
        
        public bool Equals(DailyRewardTemplate other)
        {
            return this.Equals((object)other);
        }
        
        public override bool Equals(object value)
        {
            if (!(value is DailyRewardTemplate)) return false;
            else if (ReferenceEquals(this, value)) return true;
            else if (value == null) return false;
            else
            {
                var other = (DailyRewardTemplate)value;
                var hashCode1 = this.GetHashCode();
                var hashCode2 = other.GetHashCode();
                return hashCode1 == hashCode2
                    && AreEquals<Int32>(this._id, other._id)
                    && AreEquals<Int32>(this._day, other._day)
                    && AreEquals<ItemWithQuantity>(this._reward, other._reward);
            }
        }
        
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        
        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as DailyRewardTemplate);
        }
        
        public int CompareTo(DailyRewardTemplate other)
        {
            if (other == (DailyRewardTemplate)null) return 1;
            else return Id.CompareTo(other.Id);
        }
        
        public static bool operator ==(DailyRewardTemplate value1, DailyRewardTemplate value2)
        {
            return Object.Equals(value1, value2);
        }
        
        public static bool operator !=(DailyRewardTemplate value1, DailyRewardTemplate value2)
        {
            return !Object.Equals(value1, value2);
        }
        
        private int ComputeHashCode()
        {
            return this.GetType().Name.GetHashCode()
                 + GetHashCodeFor<Int32>(this._id)
                 + GetHashCodeFor<Int32>(this._day)
                 + GetHashCodeFor<ItemWithQuantity>(this._reward);
        }
        
        public override string ToString()
        {
            var strBuilder = new StringBuilder();
            strBuilder.Append("Id: ").Append(this._id).Append(", ");
            strBuilder.Append("Day: ").Append(this._day).Append(", ");
            strBuilder.Append("Reward: ").Append(this._reward).Append(", ");
            if (strBuilder.Length > 2) strBuilder.Length -= 2;
            return strBuilder.ToString();
        }
    }
}

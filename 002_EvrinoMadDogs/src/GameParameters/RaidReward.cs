using System;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class RaidReward : Document, IEquatable<RaidReward>, IComparable, IComparable<RaidReward>
    {
        readonly int hashCode;
        
        readonly string _id;
        public string Id { get { return _id; } } 
        
        readonly DocumentReference<LocationMap> _locationMapRestriction;
        public LocationMap LocationMapRestriction { get { return _locationMapRestriction != null ? _locationMapRestriction.Value : null; } } 
        
        readonly DocumentReference<RaidType> _raidTypeRestriction;
        public RaidType RaidTypeRestriction { get { return _raidTypeRestriction != null ? _raidTypeRestriction.Value : null; } } 
        
        readonly ReadOnlyList<ItemDrop> _itemDrop;
        public ReadOnlyList<ItemDrop> ItemDrop { get { return _itemDrop; } } 
        
        readonly TimeSpan _timeToComplete;
        public TimeSpan TimeToComplete { get { return _timeToComplete; } } 
        
        readonly bool _isPublished;
        public Boolean IsPublished { get { return _isPublished; } } 
        
        public RaidReward(string id, DocumentReference<LocationMap> locationMapRestriction, DocumentReference<RaidType> raidTypeRestriction, ReadOnlyList<ItemDrop> itemDrop, TimeSpan timeToComplete, bool isPublished)
        {
            this._id = id;
            this._locationMapRestriction = locationMapRestriction;
            this._raidTypeRestriction = raidTypeRestriction;
            this._itemDrop = itemDrop;
            Document.EmptyIfNull(ref _itemDrop);
            
            this._timeToComplete = timeToComplete;
            this._isPublished = isPublished;
            this.hashCode = ComputeHashCode();
        }
        
        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            
            this.SetLanguage(languageId);
            
            if (this._locationMapRestriction != null)
            {
                this._locationMapRestriction.Resolve(gameData.FindDocument);
            }
            if (this._raidTypeRestriction != null)
            {
                this._raidTypeRestriction.Resolve(gameData.FindDocument);
            }
        }
        
        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }
        
        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException("visitor");
            
            visitor.Visit(this);
            for (int i = 0; i < _itemDrop.Count; i++)
            {
                this._itemDrop[i].Apply(visitor);
            }
        }
        
        public bool Equals(RaidReward other)
        {
            return this.Equals((object)other);
        }
        
        public override bool Equals(object value)
        {
            if (!(value is RaidReward)) return false;
            else if (ReferenceEquals(this, value)) return true;
            else if (value == null) return false;
            else
            {
                var other = (RaidReward)value;
                var hashCode1 = this.GetHashCode();
                var hashCode2 = other.GetHashCode();
                return hashCode1 == hashCode2
                    && AreEquals<String>(this._id, other._id)
                    && AreEquals<DocumentReference<LocationMap>>(this._locationMapRestriction, other._locationMapRestriction)
                    && AreEquals<DocumentReference<RaidType>>(this._raidTypeRestriction, other._raidTypeRestriction)
                    && AreEquals<ItemDrop>(this._itemDrop, other._itemDrop)
                    && AreEquals<TimeSpan>(this._timeToComplete, other._timeToComplete)
                    && AreEquals<Boolean>(this._isPublished, other._isPublished);
            }
        }
        
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        
        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as RaidReward);
        }
        
        public int CompareTo(RaidReward other)
        {
            if (other == (RaidReward)null) return 1;
            else return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        
        public static bool operator ==(RaidReward value1, RaidReward value2)
        {
            return Object.Equals(value1, value2);
        }
        
        public static bool operator !=(RaidReward value1, RaidReward value2)
        {
            return !Object.Equals(value1, value2);
        }
        
        private int ComputeHashCode()
        {
            return this.GetType().Name.GetHashCode()
                 + GetHashCodeFor<String>(this._id)
                 + GetHashCodeFor<DocumentReference<LocationMap>>(this._locationMapRestriction)
                 + GetHashCodeFor<DocumentReference<RaidType>>(this._raidTypeRestriction)
                 + GetHashCodeFor<ItemDrop>(this._itemDrop)
                 + GetHashCodeFor<TimeSpan>(this._timeToComplete)
                 + GetHashCodeFor<Boolean>(this._isPublished);
        }
        
        public override string ToString()
        {
            var strBuilder = new StringBuilder();
            strBuilder.Append("Id: ").Append(this._id).Append(", ");
            strBuilder.Append("Location Map Restriction: ").Append(this._locationMapRestriction).Append(", ");
            strBuilder.Append("Raid Type Restriction: ").Append(this._raidTypeRestriction).Append(", ");
            strBuilder.Append("Item Drop: ").Append(this._itemDrop).Append(", ");
            strBuilder.Append("Time To Complete: ").Append(this._timeToComplete).Append(", ");
            strBuilder.Append("Is Published: ").Append(this._isPublished).Append(", ");
            if (strBuilder.Length > 2) strBuilder.Length -= 2;
            return strBuilder.ToString();
        }
    }
}

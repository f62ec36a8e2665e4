using System;
using System.CodeDom.Compiler;


namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed partial class EventLevel : Document, IEquatable<EventLevel>, IComparable, IComparable<EventLevel>
    {
        readonly int hashCode;

        public string Id {
            get { return this._id; }
        }
        readonly string _id;

        public Map Map {
            get { return this._map; }
        }
        readonly Map _map;

        public int EnergyCost {
            get { return this._energyCost; }
        }
        readonly int _energyCost;

        public ReadOnlyList<ItemWithQuantity> UsualReward {
            get { return this._usualReward; }
        }
        readonly ReadOnlyList<ItemWithQuantity> _usualReward;

        public ReadOnlyList<ItemWithQuantity> ExtraReward {
            get { return this._extraReward; }
        }
        readonly ReadOnlyList<ItemWithQuantity> _extraReward;

        public int UiNumber {
            get { return this._uiNumber; }
        }
        readonly int _uiNumber;


        public EventLevel(string id, Map map, int energyCost, ReadOnlyList<ItemWithQuantity> usualReward, ReadOnlyList<ItemWithQuantity> extraReward, int uiNumber)
        {
            this._id = id;
            this._map = map;
            this._energyCost = energyCost;
            this._usualReward = usualReward;
            Document.EmptyIfNull(ref this._usualReward);
            this._extraReward = extraReward;
            Document.EmptyIfNull(ref this._extraReward);
            this._uiNumber = uiNumber;

            this.hashCode = this.ComputeHashCode();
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
            if (visitor == null) throw new System.ArgumentNullException("visitor");

            visitor.Visit(this);

            if (this._map != default(Map))
            {
                this._map.Apply(visitor);
            }

            for (int i = 0; i < this._usualReward.Count; i++)
            {
                this._usualReward[i].Apply(visitor);
            }

            for (int i = 0; i < this._extraReward.Count; i++)
            {
                this._extraReward[i].Apply(visitor);
            }
        }

        public bool Equals(EventLevel other)
        {
            return this.Equals((object)other);
        }
        public override bool Equals(object value)
        {
            if (!(value is EventLevel)) return false;
            else if ((object)this == value) return true;
            else if (value == null) return false;
            else
            {
                var other = (EventLevel)value;
                return this.GetHashCode() == other.GetHashCode() &&
                    AreEquals(this._id, other._id) &&
                    AreEquals(this._map, other._map) &&
                    AreEquals(this._energyCost, other._energyCost) &&
                    AreEquals(this._usualReward, other._usualReward) &&
                    AreEquals(this._extraReward, other._extraReward) &&
                    AreEquals(this._uiNumber, other._uiNumber) &&
                true;
            }
        }
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as EventLevel);
        }
        public int CompareTo(EventLevel other)
        {
            if (other == default(EventLevel)) return 1;
            else return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        public static bool operator ==(EventLevel value1, EventLevel value2)
        {
            return object.Equals(value1, value2);
        }
        public static bool operator !=(EventLevel value1, EventLevel value2)
        {
            return !object.Equals(value1, value2);
        }
        int ComputeHashCode()
        {
            return
                this.GetType().Name.GetHashCode() +
                GetHashCodeFor(this._id) +
                GetHashCodeFor(this._map) +
                GetHashCodeFor(this._energyCost) +
                GetHashCodeFor(this._usualReward) +
                GetHashCodeFor(this._extraReward) +
                GetHashCodeFor(this._uiNumber) +
            0;
        }

        public override string ToString()
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("Id: ").Append(this._id).Append(", ");
            stringBuilder.Append("Map: ").Append(this._map).Append(", ");
            stringBuilder.Append("Energy Cost: ").Append(this._energyCost).Append(", ");
            stringBuilder.Append("Usual Reward: ").Append(this._usualReward).Append(", ");
            stringBuilder.Append("Extra Reward: ").Append(this._extraReward).Append(", ");
            stringBuilder.Append("Ui Number: ").Append(this._uiNumber).Append(", ");
            if (stringBuilder.Length > 2) stringBuilder.Length -= 2;
            return stringBuilder.ToString();
        }
    } // EventLevel

}

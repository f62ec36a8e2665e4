using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class ChestTemplate : Document, IEquatable<ChestTemplate>, IComparable, IComparable<ChestTemplate>
    {
        #region Script
        private System.Collections.Generic.Dictionary<int, FixedReward> fixedReward;
        public System.Collections.Generic.Dictionary<int, FixedReward> FixedReward { get { return fixedReward ?? (fixedReward = FixedDrop?.ToDictionary(key => key.Number, value => value) ?? new System.Collections.Generic.Dictionary<int, FixedReward>()); } }
        #endregion

        #region Fields
        private readonly int hashCode; //< Pre-computed HashCode
        private readonly string _id;
        private readonly ItemTemplate _item;
        private readonly int _numberPrizeSlots;
        private readonly ReadOnlyList<ChestDropSlot> _dropSlots;
        private readonly ReadOnlyList<FixedReward> _fixedDrop;
        #endregion

        #region Properties
        public string Id { get { return _id; } }
        public ItemTemplate Item { get { return _item; } }
        public int NumberPrizeSlots { get { return _numberPrizeSlots; } }
        public ReadOnlyList<ChestDropSlot> DropSlots { get { return _dropSlots; } }
        public ReadOnlyList<FixedReward> FixedDrop { get { return _fixedDrop; } }
        #endregion

        #region temlate constructors
        public ChestTemplate(string id, ItemTemplate item, int numberPrizeSlots, ReadOnlyList<ChestDropSlot> dropSlots, ReadOnlyList<FixedReward> fixedDrop) { _id = id; _item = item; _numberPrizeSlots = numberPrizeSlots; _dropSlots = dropSlots; EmptyIfNull(ref _dropSlots); _fixedDrop = fixedDrop; EmptyIfNull(ref _fixedDrop); hashCode = ComputeHashCode(); }
        #endregion

        #region Document Members
        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException(nameof(gameData));
            if (languageId == null) throw new ArgumentNullException(nameof(languageId));
            SetLanguage(languageId);
        }

        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException(nameof(languageId));
        }

        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException(nameof(visitor));
            visitor.Visit(this);

            if (_item != null) { _item.Apply(visitor); }
            for (var i = 0; i < _dropSlots.Count; i++) { _dropSlots[i].Apply(visitor); }
            for (var i = 0; i < _fixedDrop.Count; i++) { _fixedDrop[i].Apply(visitor); }
        }
        #endregion

        #region IEquatable<ChestTemplate> Members
        public bool Equals(ChestTemplate other) { return Equals((object)other); }
        #endregion

        #region Object Overrides
        public override bool Equals(object value)
        {
            if ((value as ChestTemplate) == null) return false; if (ReferenceEquals(this, value)) return true; if (value == null) return false;
            var other = (ChestTemplate)value; return GetHashCode() == other.GetHashCode() && AreEquals(_id, other._id) && AreEquals(_item, other._item) && AreEquals(_numberPrizeSlots, other._numberPrizeSlots) && AreEquals(_dropSlots, other._dropSlots) && AreEquals(_fixedDrop, other._fixedDrop);
        }
        public override int GetHashCode()
        {
            return hashCode;
        }
        #endregion

        #region IComparable<ChestTemplate> Members
        int IComparable.CompareTo(object obj) { return this.CompareTo((obj as ChestTemplate)); }
        public int CompareTo(ChestTemplate other)
        {
            if (other == null) return 1;
            return string.Compare(Id, other.Id, StringComparison.Ordinal);
        }
        #endregion

        #region Operators
        public static bool operator ==(ChestTemplate value1, ChestTemplate value2) { return object.Equals(value1, value2); }
        public static bool operator !=(ChestTemplate value1, ChestTemplate value2) { return !object.Equals(value1, value2); }
        #endregion

        #region Data Members
        int ComputeHashCode()
        {
            return GetType().Name.GetHashCode() + GetHashCodeFor(_id) + GetHashCodeFor(_item) + GetHashCodeFor(_numberPrizeSlots) + GetHashCodeFor(_dropSlots) + GetHashCodeFor(_fixedDrop);
        }
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("Id: ").Append(_id).Append(", ");
            sb.Append("Item: ").Append(_item).Append(", ");
            sb.Append("Number Prize Slots: ").Append(_numberPrizeSlots).Append(", ");
            sb.Append("Drop Slots: ").Append(_dropSlots).Append(", ");
            sb.Append("Fixed Drop: ").Append(_fixedDrop).Append(", ");
            if (sb.Length > 2) sb.Length -= 2; // Remove tailing ", "
            return sb.ToString();
        }
        #endregion
    }
}

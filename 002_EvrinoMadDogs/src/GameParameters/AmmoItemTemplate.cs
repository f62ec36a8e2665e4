namespace Evrino.MadDogs.GameParameters
{
    using GameDevWare.Dynamic.Expressions;
    using System;
    using System.Linq;
    using System.Security;
    using System.Text;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public sealed class
        AmmoItemTemplate : Document, IEquatable<AmmoItemTemplate>, IComparable,
        IComparable<AmmoItemTemplate>
    {

        #region Fields

        readonly int hashCode;
        private readonly string _id;
        private readonly ItemTemplate _item;
        private readonly ReadOnlyList<ItemBonusTemplate> _bonuses;
        #endregion

        #region Properties


        public string Id { get { return _id; } }

        public ItemTemplate Item { get { return _item; } }

        public ReadOnlyList<ItemBonusTemplate> Bonuses { get { return _bonuses; } }

        #endregion Properties

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public AmmoItemTemplate(string id, ItemTemplate item, ReadOnlyList<ItemBonusTemplate> bonuses)
        {
            _id = id;
            _item = item;
            _bonuses = bonuses;
            EmptyIfNull(ref _bonuses);

            this.hashCode = ComputeHashCode();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            this.SetLanguage(languageId);

        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");

        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException("visitor");

            visitor.Visit(this);
            if (_item != null) { _item.Apply(visitor); }
            for (int i = 0; i < _bonuses.Count; i++) { _bonuses[i].Apply(visitor); }
        }


        #region Equality Members

        ///<inheritdoc/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public bool Equals(AmmoItemTemplate other)
        {
            return Equals(((object)other));
        }

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override bool Equals(object value)
        {
            if (value is AmmoItemTemplate == false) return false;

            if (ReferenceEquals(this, value)) return true;
            if (value == null) return false;
            var instance = (AmmoItemTemplate)value;

            return this.GetHashCode() == instance.GetHashCode() &&
                AreEquals(_id, instance._id) &&
            AreEquals(_item, instance._item) &&
            AreEquals(_bonuses, instance._bonuses);
        }
        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        #endregion Equality Members

        #region Comparison

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as AmmoItemTemplate);
        }

        ///<inheritdoc/>
        public int CompareTo(AmmoItemTemplate other)
        {
            if (other == (AmmoItemTemplate)null) return 1; return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        #endregion Comparison


        #region Operators

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public static bool operator ==(AmmoItemTemplate value1, AmmoItemTemplate value2)
        {
            return Object.Equals((Object)value1, (Object)value2);
        }
        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public static bool operator !=(AmmoItemTemplate value1, AmmoItemTemplate value2)
        {
            return !Object.Equals((Object)value1, (Object)value2);
        }

        #endregion Operators

        #region Helper Methods

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        private int ComputeHashCode()
        {
            unchecked
            {
                return this.GetType().Name.GetHashCode() +
                    +GetHashCodeFor(_id) +
                    GetHashCodeFor(_item) +
                    GetHashCodeFor(_bonuses);
            }
        }

        /// <inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override string ToString()
        {
            var str = new StringBuilder();
            str.Append("Id: ").Append(_id).Append(", ");
            str.Append("Item: ").Append(_item).Append(", ");
            str.Append("Bonuses: ").Append(_bonuses).Append(", ");

            // Remove the final delimiter
            if (str.Length > 2) str.Length -= 2;
            return str.ToString();
        }

        #endregion Helper Methods
    }
}

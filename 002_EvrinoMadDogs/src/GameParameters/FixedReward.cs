namespace Evrino.MadDogs.GameParameters
{
    using GameDevWare.Dynamic.Expressions;
    using System;
    using System.Linq;
    using System.Security;
    using System.Text;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public sealed class
        FixedReward : Document, IEquatable<FixedReward>, IComparable,
        IComparable<FixedReward>
    {

        #region Fields

        readonly int hashCode;
        private readonly int _id;
        private readonly int _number;
        private readonly ReadOnlyList<ItemWithQuantity> _rewards;
        #endregion

        #region Properties


        public int Id { get { return _id; } }

        public int Number { get { return _number; } }

        public ReadOnlyList<ItemWithQuantity> Rewards { get { return _rewards; } }

        #endregion Properties

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public FixedReward(int id, int number, ReadOnlyList<ItemWithQuantity> rewards)
        {
            _id = id;
            _number = number;
            _rewards = rewards;
            EmptyIfNull(ref _rewards);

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
            for (int i = 0; i < _rewards.Count; i++) { _rewards[i].Apply(visitor); }
        }


        #region Equality Members

        ///<inheritdoc/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public bool Equals(FixedReward other)
        {
            return Equals(((object)other));
        }

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override bool Equals(object value)
        {
            if (value is FixedReward == false) return false;

            if (ReferenceEquals(this, value)) return true;
            if (value == null) return false;
            var instance = (FixedReward)value;

            return this.GetHashCode() == instance.GetHashCode() &&
                AreEquals(_id, instance._id) &&
            AreEquals(_number, instance._number) &&
            AreEquals(_rewards, instance._rewards);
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
            return CompareTo(obj as FixedReward);
        }

        ///<inheritdoc/>
        public int CompareTo(FixedReward other)
        {
            if (other == (FixedReward)null) return 1; return this.Id.CompareTo(other.Id);
        }
        #endregion Comparison


        #region Operators

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public static bool operator ==(FixedReward value1, FixedReward value2)
        {
            return Object.Equals((Object)value1, (Object)value2);
        }
        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public static bool operator !=(FixedReward value1, FixedReward value2)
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
                    GetHashCodeFor(_number) +
                    GetHashCodeFor(_rewards);
            }
        }

        /// <inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override string ToString()
        {
            var str = new StringBuilder();
            str.Append("Id: ").Append(_id).Append(", ");
            str.Append("Number: ").Append(_number).Append(", ");
            str.Append("Rewards: ").Append(_rewards).Append(", ");

            // Remove the final delimiter
            if (str.Length > 2) str.Length -= 2;
            return str.ToString();
        }

        #endregion Helper Methods
    }
}

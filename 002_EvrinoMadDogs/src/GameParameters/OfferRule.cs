namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.CodeDom.Compiler;
    using System.Text;

    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class OfferRule
        : Document,
            IEquatable<OfferRule>,
            IComparable,
            IComparable<OfferRule>
    {
        private readonly int hashCode;

        private readonly string _id;

        private readonly OfferRuleRules _rules;

        public string Id
        {
            get
            {
                return this._id;
            }
        }

        public OfferRuleRules Rules
        {
            get
            {
                return this._rules;
            }
        }

        public OfferRule(string id, OfferRuleRules rules)
        {
            this._id = id;
            this._rules = rules;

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
        }

        public bool Equals(OfferRule other)
        {
            return this.Equals((object)other);
        }

        public override bool Equals(object value)
        {
            if (!(value is OfferRule))
                return false;
            if (ReferenceEquals(this, value))
                return true;
            if (value == null)
                return false;

            var other = (OfferRule)value;

            return this.GetHashCode() == other.GetHashCode() && AreEquals(this._id, other._id) && AreEquals(this._rules, other._rules);
        }

        public override int GetHashCode()
        {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as OfferRule);
        }

        public int CompareTo(OfferRule other)
        {
            if (other == (OfferRule)null)
                return 1;

            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        public static bool operator==(OfferRule value1, OfferRule value2)
        {
            return object.Equals(value1, value2);
        }

        public static bool operator!=(OfferRule value1, OfferRule value2)
        {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode()
        {
            return (this.GetType().Name.GetHashCode() + GetHashCodeFor(this._id) + GetHashCodeFor(this._rules));
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Id: ").Append(this._id).Append(", ");
            stringBuilder.Append("Rules: ").Append(this._rules).Append(", ");
            if (stringBuilder.Length > 2)
                stringBuilder.Length -= 2;
            return stringBuilder.ToString();
        }
    }
}

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed partial class DailyQuestSet : Document, IEquatable<DailyQuestSet>, IComparable, IComparable<DailyQuestSet>
    {
        readonly int hashCode;

        public int Id {
            get { return this._id; }
        }
        readonly int _id;

        public ReadOnlyList<DailyQuest> Quests {
            get { return this._quests; }
        }
        readonly ReadOnlyList<DailyQuest> _quests;

        public DailyQuestSetActivationConditionExpression ActivationCondition {
            get { return this._activationCondition; }
        }
        readonly DailyQuestSetActivationConditionExpression _activationCondition;


        public DailyQuestSet(int id, ReadOnlyList<DailyQuest> quests, Dictionary<string, object> activationCondition)
        {
            this._id = id;
            this._quests = quests;
            Document.EmptyIfNull(ref this._quests);
            this._activationCondition = Document.CreateFormula<DailyQuestSetActivationConditionExpression>(activationCondition, n => new DailyQuestSetActivationConditionExpression(n), "DailyQuestSet", "ActivationCondition", this._id);

            this.hashCode = this.ComputeHashCode();
        }



        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");


            this.SetLanguage(languageId);

            if (this._activationCondition != null)
            {
                this._activationCondition.Context.@this = this;
            }
        }

        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");


        }

        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new System.ArgumentNullException("visitor");

            visitor.Visit(this);

            for (int i = 0; i < this._quests.Count; i++)
            {
                this._quests[i].Apply(visitor);
            }
        }

        public bool Equals(DailyQuestSet other)
        {
            return this.Equals((object)other);
        }
        public override bool Equals(object value)
        {
            if (!(value is DailyQuestSet)) return false;
            else if ((object)this == value) return true;
            else if (value == null) return false;
            else
            {
                var other = (DailyQuestSet)value;
                return this.GetHashCode() == other.GetHashCode() &&
                    AreEquals(this._id, other._id) &&
                    AreEquals(this._quests, other._quests) &&
                    AreEquals(this._activationCondition, other._activationCondition) &&
                true;
            }
        }
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as DailyQuestSet);
        }
        public int CompareTo(DailyQuestSet other)
        {
            if (other == default(DailyQuestSet)) return 1;
            else return this.Id.CompareTo(other.Id);
        }
        public static bool operator ==(DailyQuestSet value1, DailyQuestSet value2)
        {
            return object.Equals(value1, value2);
        }
        public static bool operator !=(DailyQuestSet value1, DailyQuestSet value2)
        {
            return !object.Equals(value1, value2);
        }
        int ComputeHashCode()
        {
            return
                this.GetType().Name.GetHashCode() +
                GetHashCodeFor(this._id) +
                GetHashCodeFor(this._quests) +
                GetHashCodeFor(this._activationCondition) +
            0;
        }

        public override string ToString()
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("Id: ").Append(this._id).Append(", ");
            stringBuilder.Append("Quests: ").Append(this._quests).Append(", ");
            stringBuilder.Append("Activation Condition: ").Append(this._activationCondition).Append(", ");
            if (stringBuilder.Length > 2) stringBuilder.Length -= 2;
            return stringBuilder.ToString();
        }
    } // DailyQuestSet

}

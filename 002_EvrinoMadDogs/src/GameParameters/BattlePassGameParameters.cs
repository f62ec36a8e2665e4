namespace Evrino.MadDogs.GameParameters
{
    using GameDevWare.Dynamic.Expressions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security;
    using System.Text;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public sealed class
        BattlePassQuest : Document, IEquatable<BattlePassQuest>, IComparable,
        IComparable<BattlePassQuest>
    {

        #region Fields

        readonly int hashCode;
        private readonly string _id;
        private readonly LocalizedString _title;
        private readonly BattlePassQuestType _type;
        private readonly BattlePassQuestEventHandlerExpression _eventHandler;
        private readonly bool _useValueToCount;
        private readonly int _countToComplete;
        private readonly int _scoreReward;
        #endregion

        #region Properties


        public string Id { get { return _id; } }

        public string Title { get { return _title != null ? _title.Value : null; } }

        public BattlePassQuestType Type { get { return _type; } }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public BattlePassQuestEventHandlerExpression EventHandler { get { return _eventHandler; } }

        public bool UseValueToCount { get { return _useValueToCount; } }

        public int CountToComplete { get { return _countToComplete; } }

        public int ScoreReward { get { return _scoreReward; } }

        #endregion Properties

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public BattlePassQuest(string id, LocalizedString title, BattlePassQuestType type, Dictionary<string, object> eventHandler, bool useValueToCount, int countToComplete, int scoreReward)
        {
            _id = id;
            _title = title;
            _type = type;
            _eventHandler = CreateFormula<BattlePassQuestEventHandlerExpression>((Dictionary<string, Object>)eventHandler, n => new BattlePassQuestEventHandlerExpression(n), "BattlePassQuest", "EventHandler", _id);
            _useValueToCount = useValueToCount;
            _countToComplete = countToComplete;
            _scoreReward = scoreReward;
            this.hashCode = ComputeHashCode();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            this.SetLanguage(languageId);

            if (_eventHandler != null)
            {
                this._eventHandler.Context.@this = this;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");

            if (_title != null) _title.SetLanguage(languageId);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException("visitor");

            visitor.Visit(this);
        }


        #region Equality Members

        ///<inheritdoc/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public bool Equals(BattlePassQuest other)
        {
            return Equals(((object)other));
        }

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override bool Equals(object value)
        {
            if (value is BattlePassQuest == false) return false;

            if (ReferenceEquals(this, value)) return true;
            if (value == null) return false;
            var instance = (BattlePassQuest)value;

            return this.GetHashCode() == instance.GetHashCode() &&
                AreEquals(_id, instance._id) &&
            AreEquals(_title, instance._title) &&
            AreEquals(_type, instance._type) &&
            AreEquals(_eventHandler, instance._eventHandler) &&
            AreEquals(_useValueToCount, instance._useValueToCount) &&
            AreEquals(_countToComplete, instance._countToComplete) &&
            AreEquals(_scoreReward, instance._scoreReward);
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
            return CompareTo(obj as BattlePassQuest);
        }

        ///<inheritdoc/>
        public int CompareTo(BattlePassQuest other)
        {
            if (other == (BattlePassQuest)null) return 1; return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        #endregion Comparison


        #region Operators

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public static bool operator ==(BattlePassQuest value1, BattlePassQuest value2)
        {
            return Object.Equals((Object)value1, (Object)value2);
        }
        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public static bool operator !=(BattlePassQuest value1, BattlePassQuest value2)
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
                    GetHashCodeFor(_title) +
                    GetHashCodeFor(_type) +
                    GetHashCodeFor(_eventHandler) +
                    GetHashCodeFor(_useValueToCount) +
                    GetHashCodeFor(_countToComplete) +
                    GetHashCodeFor(_scoreReward);
            }
        }

        /// <inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override string ToString()
        {
            var str = new StringBuilder();
            str.Append("Id: ").Append(_id).Append(", ");
            str.Append("Title: ").Append((string)_title).Append(", ");
            str.Append("Type: ").Append(_type).Append(", ");
            str.Append("Event Handler: ").Append(_eventHandler).Append(", ");
            str.Append("Use Value To Count: ").Append(_useValueToCount).Append(", ");
            str.Append("Count To Complete: ").Append(_countToComplete).Append(", ");
            str.Append("Score Reward: ").Append(_scoreReward).Append(", ");

            // Remove the final delimiter
            if (str.Length > 2) str.Length -= 2;
            return str.ToString();
        }

        #endregion Helper Methods
    }
}

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class DailyQuest : Document, IEquatable<DailyQuest>, IComparable, IComparable<DailyQuest>
    {
        #region DocumentLink
        public DailyQuestSet DailyQuestSet { get; private set; }
        internal void SetDailyQuestSet(DailyQuestSet dailyQuestSet) { if (dailyQuestSet == null) throw new ArgumentNullException(nameof(dailyQuestSet)); if (DailyQuestSet != null) throw new InvalidOperationException("DailyQuestSet  already set"); DailyQuestSet = dailyQuestSet; }
        #endregion

        #region Fields
        private readonly int hashCode; //< Pre-computed HashCode
        private readonly string _id;
        private readonly LocalizedString _title;
        private readonly LocalizedString _description;
        private readonly DailyQuestEventHandlerExpression _eventHandler;
        private readonly ReadOnlyList<Reward> _reward;
        private readonly DocumentReference<Tracker> _initialCounter;
        private readonly int _countToComplete;
        #endregion

        #region Properties
        public string Id { get { return _id; } }
        public string Title { get { return _title != null ? _title.Value : null; } }
        public string Description { get { return _description != null ? _description.Value : null; } }
        public DailyQuestEventHandlerExpression EventHandler { get { return _eventHandler; } }
        public ReadOnlyList<Reward> Reward { get { return _reward; } }
        public Tracker InitialCounter { get { return _initialCounter != null ? _initialCounter.Value : null; } }
        public int CountToComplete { get { return _countToComplete; } }
        #endregion

        #region Constructors
        public DailyQuest(string id, LocalizedString title, LocalizedString description, Dictionary<string, object> eventHandler, ReadOnlyList<Reward> reward, DocumentReference<Tracker> initialCounter, System.Int32 countToComplete) { _id = id; _title = title; _description = description; _eventHandler = CreateFormula(eventHandler, n => new DailyQuestEventHandlerExpression(n), "DailyQuest", "EventHandler", _id); _reward = reward; EmptyIfNull(ref _reward); _initialCounter = initialCounter; _countToComplete = countToComplete; hashCode = ComputeHashCode(); }
        #endregion

        #region Document Members
        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException(nameof(gameData));
            if (languageId == null) throw new ArgumentNullException(nameof(languageId));
            SetLanguage(languageId);
            if (_eventHandler != null) { _eventHandler.Context.@this = this; }
            if (_initialCounter != null) { _initialCounter.Resolve(gameData.FindDocument); }
        }

        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException(nameof(languageId));
            if (_title != null) _title.SetLanguage(languageId);
            if (_description != null) _description.SetLanguage(languageId);
        }

        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException(nameof(visitor));
            visitor.Visit(this);

            for (var i = 0; i < _reward.Count; i++) { _reward[i].Apply(visitor); }
        }
        #endregion

        #region IEquatable<DailyQuest> Members
        public bool Equals(DailyQuest other) { return Equals((object)other); }
        #endregion

        #region Object Overrides
        public override bool Equals(object value)
        {
            if ((value as DailyQuest) == null) return false; if (ReferenceEquals(this, value)) return true; if (value == null) return false;
            var other = (DailyQuest)value; return GetHashCode() == other.GetHashCode() && AreEquals(_id, other._id) && AreEquals(_title, other._title) && AreEquals(_description, other._description) && AreEquals(_eventHandler, other._eventHandler) && AreEquals(_reward, other._reward) && AreEquals(_initialCounter, other._initialCounter) && AreEquals(_countToComplete, other._countToComplete);
        }
        public override int GetHashCode()
        {
            return hashCode;
        }
        #endregion

        #region IComparable<DailyQuest> Members
        int IComparable.CompareTo(object obj) { return this.CompareTo((obj as DailyQuest)); }
        public int CompareTo(DailyQuest other)
        {
            if (other == null) return 1;
            return string.Compare(Id, other.Id, StringComparison.Ordinal);
        }
        #endregion

        #region Operators
        public static bool operator ==(DailyQuest value1, DailyQuest value2) { return object.Equals(value1, value2); }
        public static bool operator !=(DailyQuest value1, DailyQuest value2) { return !object.Equals(value1, value2); }
        #endregion

        #region Data Members
        int ComputeHashCode()
        {
            return GetType().Name.GetHashCode() + GetHashCodeFor(_id) + GetHashCodeFor(_title) + GetHashCodeFor(_description) + GetHashCodeFor(_eventHandler) + GetHashCodeFor(_reward) + GetHashCodeFor(_initialCounter) + GetHashCodeFor(_countToComplete);
        }
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("Id: ").Append(_id).Append(", ");
            sb.Append("Title: ").Append(_title).Append(", ");
            sb.Append("Description: ").Append(_description).Append(", ");
            sb.Append("Event Handler: ").Append(_eventHandler).Append(", ");
            sb.Append("Reward: ").Append(_reward).Append(", ");
            sb.Append("Initial Counter: ").Append(_initialCounter).Append(", ");
            sb.Append("Count To Complete: ").Append(_countToComplete).Append(", ");
            if (sb.Length > 2) sb.Length -= 2; // Remove tailing ", "
            return sb.ToString();
        }
        #endregion
    }
}

namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.CodeDom.Compiler;
    using System.Text;

    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class MatchmakingGroup
        : Document,
            IEquatable<MatchmakingGroup>,
            IComparable,
            IComparable<MatchmakingGroup>
    {
        private readonly int hashCode;

        private readonly int _id;

        private readonly int _minGangLevel;

        private readonly int _maxGangLevel;

        private readonly int _levelOffset;

        private readonly TimeSpan _botSpawnTimeout;

        public int Id
        {
            get
            {
                return this._id;
            }
        }

        public int MinGangLevel
        {
            get
            {
                return this._minGangLevel;
            }
        }

        public int MaxGangLevel
        {
            get
            {
                return this._maxGangLevel;
            }
        }

        public int LevelOffset
        {
            get
            {
                return this._levelOffset;
            }
        }

        public TimeSpan BotSpawnTimeout
        {
            get
            {
                return this._botSpawnTimeout;
            }
        }

        public MatchmakingGroup(int id, int minGangLevel, int maxGangLevel, int levelOffset, TimeSpan botSpawnTimeout)
        {
            this._id = id;
            this._minGangLevel = minGangLevel;
            this._maxGangLevel = maxGangLevel;
            this._levelOffset = levelOffset;
            this._botSpawnTimeout = botSpawnTimeout;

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

        public bool Equals(MatchmakingGroup other)
        {
            return this.Equals((object)other);
        }

        public override bool Equals(object value)
        {
            if (!(value is MatchmakingGroup))
                return false;
            if (ReferenceEquals(this, value))
                return true;
            if (value == null)
                return false;

            var other = (MatchmakingGroup)value;

            return this.GetHashCode() == other.GetHashCode() && AreEquals(this._id, other._id) && AreEquals(this._minGangLevel, other._minGangLevel) && AreEquals(this._maxGangLevel, other._maxGangLevel) && AreEquals(this._levelOffset, other._levelOffset) && AreEquals(this._botSpawnTimeout, other._botSpawnTimeout);
        }

        public override int GetHashCode()
        {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as MatchmakingGroup);
        }

        public int CompareTo(MatchmakingGroup other)
        {
            if (other == (MatchmakingGroup)null)
                return 1;

            return Id.CompareTo(other.Id);
        }

        public static bool operator==(MatchmakingGroup value1, MatchmakingGroup value2)
        {
            return object.Equals(value1, value2);
        }

        public static bool operator!=(MatchmakingGroup value1, MatchmakingGroup value2)
        {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode()
        {
            return (this.GetType().Name.GetHashCode() + GetHashCodeFor(this._id) + GetHashCodeFor(this._minGangLevel) + GetHashCodeFor(this._maxGangLevel) + GetHashCodeFor(this._levelOffset) + GetHashCodeFor(this._botSpawnTimeout));
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Id: ").Append(this._id).Append(", ");
            stringBuilder.Append("Min Gang Level: ").Append(this._minGangLevel).Append(", ");
            stringBuilder.Append("Max Gang Level: ").Append(this._maxGangLevel).Append(", ");
            stringBuilder.Append("Level Offset: ").Append(this._levelOffset).Append(", ");
            stringBuilder.Append("Bot Spawn Timeout: ").Append(this._botSpawnTimeout).Append(", ");
            if (stringBuilder.Length > 2)
                stringBuilder.Length -= 2;
            return stringBuilder.ToString();
        }
    }
}

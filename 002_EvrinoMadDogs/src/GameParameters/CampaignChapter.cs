using System;
using System.CodeDom.Compiler;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class CampaignChapter : Document, IEquatable<CampaignChapter>, IComparable, IComparable<CampaignChapter>
    {
        #region DocumentLink
        public CampaignMission FirstMission { get; private set; }
        public CampaignChapter FirstChapter { get; private set; }
        public CampaignChapter NextChapter { get; private set; }
        internal void SetFirstMission(CampaignMission firstMission) { if (firstMission == null) throw new ArgumentNullException(nameof(firstMission)); if (FirstMission != null) throw new InvalidOperationException("FirstMission already set"); FirstMission = firstMission; }
        internal void SetFirstChapter(CampaignChapter firstChapter) { if (firstChapter == null) throw new ArgumentNullException(nameof(firstChapter)); if (FirstChapter != null) throw new InvalidOperationException("FirstChapter already set"); FirstChapter = firstChapter; }
        internal void SetNextChapter(CampaignChapter nextChapter) { if (nextChapter == null) throw new ArgumentNullException(nameof(nextChapter)); if (NextChapter != null) throw new InvalidOperationException("NextChapter already set"); NextChapter = nextChapter; }
        #endregion

        #region Fields
        private readonly int hashCode; //< Pre-computed HashCode
        private readonly string _id;
        private readonly LocalizedString _chapterName;
        private readonly DocumentReference<CampaignChapter> _prevChapter;
        private readonly DocumentReference<LocationMap> _locationMap;
        private readonly bool _isPublished;
        #endregion

        #region Properties
        public string Id { get { return _id; } }
        public string ChapterName { get { return _chapterName != null ? _chapterName.Value : null; } }
        public CampaignChapter PrevChapter { get { return _prevChapter != null ? _prevChapter.Value : null; } }
        public LocationMap LocationMap { get { return _locationMap != null ? _locationMap.Value : null; } }
        public bool IsPublished { get { return _isPublished; } }
        #endregion

        #region temlate constructors
        public CampaignChapter(string id, LocalizedString chapterName, DocumentReference<CampaignChapter> prevChapter, DocumentReference<LocationMap> locationMap, bool isPublished) { _id = id; _chapterName = chapterName; _prevChapter = prevChapter; _locationMap = locationMap; _isPublished = isPublished; hashCode = ComputeHashCode(); }
        #endregion

        #region Document Members
        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException(nameof(gameData));
            if (languageId == null) throw new ArgumentNullException(nameof(languageId));
            SetLanguage(languageId);
            if (_prevChapter != null) { _prevChapter.Resolve(gameData.FindDocument); }
            if (_locationMap != null) { _locationMap.Resolve(gameData.FindDocument); }
        }

        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException(nameof(languageId));
            if (_chapterName != null) _chapterName.SetLanguage(languageId);
        }

        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException(nameof(visitor));
            visitor.Visit(this);
        }
        #endregion

        #region IEquatable<CampaignChapter> Members
        public bool Equals(CampaignChapter other) { return Equals((object)other); }
        #endregion

        #region Object Overrides
        public override bool Equals(object value)
        {
            if ((value as CampaignChapter) == null) return false; if (ReferenceEquals(this, value)) return true; if (value == null) return false;
            var other = (CampaignChapter)value; return GetHashCode() == other.GetHashCode() && AreEquals(_id, other._id) && AreEquals(_chapterName, other._chapterName) && AreEquals(_prevChapter, other._prevChapter) && AreEquals(_locationMap, other._locationMap) && AreEquals(_isPublished, other._isPublished);
        }
        public override int GetHashCode()
        {
            return hashCode;
        }
        #endregion

        #region IComparable<CampaignChapter> Members
        int IComparable.CompareTo(object obj) { return this.CompareTo((obj as CampaignChapter)); }
        public int CompareTo(CampaignChapter other)
        {
            if (other == null) return 1;
            return string.Compare(Id, other.Id, StringComparison.Ordinal);
        }
        #endregion

        #region Operators
        public static bool operator ==(CampaignChapter value1, CampaignChapter value2) { return object.Equals(value1, value2); }
        public static bool operator !=(CampaignChapter value1, CampaignChapter value2) { return !object.Equals(value1, value2); }
        #endregion

        #region Data Members
        int ComputeHashCode()
        {
            return GetType().Name.GetHashCode() + GetHashCodeFor(_id) + GetHashCodeFor(_chapterName) + GetHashCodeFor(_prevChapter) + GetHashCodeFor(_locationMap) + GetHashCodeFor(_isPublished);
        }
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("Id: ").Append(_id).Append(", ");
            sb.Append("Chapter Name: ").Append(_chapterName).Append(", ");
            sb.Append("Prev Chapter: ").Append(_prevChapter).Append(", ");
            sb.Append("Location Map: ").Append(_locationMap).Append(", ");
            sb.Append("Is Published: ").Append(_isPublished).Append(", ");
            if (sb.Length > 2) sb.Length -= 2; // Remove tailing ", "
            return sb.ToString();
        }
        #endregion
    }
}

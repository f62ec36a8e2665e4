using System;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class TutorialBattlePlaycardStartInfo : Document, IEquatable<TutorialBattlePlaycardStartInfo>, IComparable, IComparable<TutorialBattlePlaycardStartInfo>
    {
        readonly int hashCode;
        
        readonly string _id;
        public string Id { get { return _id; } } 
        
        readonly ReadOnlyList<TutorialBattlePlaycardInfo> _playcards;
        public ReadOnlyList<TutorialBattlePlaycardInfo> Playcards { get { return _playcards; } } 
        
        public TutorialBattlePlaycardStartInfo(string id, ReadOnlyList<TutorialBattlePlaycardInfo> playcards)
        {
            this._id = id;
            this._playcards = playcards;
            Document.EmptyIfNull(ref _playcards);
            this.hashCode = ComputeHashCode();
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
            if (visitor == null) throw new ArgumentNullException("visitor");
            
            visitor.Visit(this);
            for (int i = 0; i < _playcards.Count; i++)
            {
                this._playcards[i].Apply(visitor);
            }
        }
        
        public bool Equals(TutorialBattlePlaycardStartInfo other)
        {
            return this.Equals((object)other);
        }
        
        public override bool Equals(object value)
        {
            if (!(value is TutorialBattlePlaycardStartInfo)) return false;
            else if (ReferenceEquals(this, value)) return true;
            else if (value == null) return false;
            else
            {
                var other = (TutorialBattlePlaycardStartInfo)value;
                var hashCode1 = this.GetHashCode();
                var hashCode2 = other.GetHashCode();
                return hashCode1 == hashCode2
                    && AreEquals<String>(this._id, other._id)
                    && AreEquals<TutorialBattlePlaycardInfo>(this._playcards, other._playcards);
            }
        }
        
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        
        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as TutorialBattlePlaycardStartInfo);
        }
        
        public int CompareTo(TutorialBattlePlaycardStartInfo other)
        {
            if (other == (TutorialBattlePlaycardStartInfo)null) return 1;
            else return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        
        public static bool operator ==(TutorialBattlePlaycardStartInfo value1, TutorialBattlePlaycardStartInfo value2)
        {
            return Object.Equals(value1, value2);
        }
        
        public static bool operator !=(TutorialBattlePlaycardStartInfo value1, TutorialBattlePlaycardStartInfo value2)
        {
            return !Object.Equals(value1, value2);
        }
        
        private int ComputeHashCode()
        {
            return this.GetType().Name.GetHashCode()
                 + GetHashCodeFor<String>(this._id)
                 + GetHashCodeFor<TutorialBattlePlaycardInfo>(this._playcards);
        }
        
        public override string ToString()
        {
            var strBuilder = new StringBuilder();
            strBuilder.Append("Id: ").Append(this._id).Append(", ");
            strBuilder.Append("Playcards: ").Append(this._playcards).Append(", ");
            if (strBuilder.Length > 2) strBuilder.Length -= 2;
            return strBuilder.ToString();
        }
    }
}

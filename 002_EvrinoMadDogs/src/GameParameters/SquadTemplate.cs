using System;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class SquadTemplate : Document, IEquatable<SquadTemplate>, IComparable, IComparable<SquadTemplate>
    {
        readonly int hashCode;
        
        readonly string _id;
        public string Id { get { {
            return _id; } } }
        
        readonly DocumentReference<CarTemplate> _car;
        public CarTemplate Car { get { {
            return _car != null ? _car.Value : null; } } }
        
        readonly DocumentReference<PlaycardTemplate> _playcard1;
        public PlaycardTemplate Playcard1 { get { {
            return _playcard1 != null ? _playcard1.Value : null; } } }
        
        readonly DocumentReference<PlaycardTemplate> _playcard2;
        public PlaycardTemplate Playcard2 { get { {
            return _playcard2 != null ? _playcard2.Value : null; } } }
        
        readonly DocumentReference<PlaycardTemplate> _playcard3;
        public PlaycardTemplate Playcard3 { get { {
            return _playcard3 != null ? _playcard3.Value : null; } } }
        
        readonly DocumentReference<PlaycardTemplate> _playcard4;
        public PlaycardTemplate Playcard4 { get { {
            return _playcard4 != null ? _playcard4.Value : null; } } }
        
        public SquadTemplate(string id, DocumentReference<CarTemplate> car, DocumentReference<PlaycardTemplate> playcard1, DocumentReference<PlaycardTemplate> playcard2, DocumentReference<PlaycardTemplate> playcard3, DocumentReference<PlaycardTemplate> playcard4)
        {
            this._id = id;
            this._car = car;
            this._playcard1 = playcard1;
            this._playcard2 = playcard2;
            this._playcard3 = playcard3;
            this._playcard4 = playcard4;
            this.hashCode = ComputeHashCode();
        }
        
        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            
            this.SetLanguage(languageId);
            
            if (this._car != null)
            {
                this._car.Resolve(gameData.FindDocument);
            }
            if (this._playcard1 != null)
            {
                this._playcard1.Resolve(gameData.FindDocument);
            }
            if (this._playcard2 != null)
            {
                this._playcard2.Resolve(gameData.FindDocument);
            }
            if (this._playcard3 != null)
            {
                this._playcard3.Resolve(gameData.FindDocument);
            }
            if (this._playcard4 != null)
            {
                this._playcard4.Resolve(gameData.FindDocument);
            }
        }
        
        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }
        
        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException("visitor");
            
            visitor.Visit(this);
        }
        
        public bool Equals(SquadTemplate other)
        {
            return this.Equals((object)other);
        }
        
        public override bool Equals(object value)
        {
            if (!(value is SquadTemplate)) return false;
            else if (ReferenceEquals(this, value)) return true;
            else if (value == null) return false;
            else
            {
                var other = (SquadTemplate)value;
                var hashCode1 = this.GetHashCode();
                var hashCode2 = other.GetHashCode();
                return hashCode1 == hashCode2
                    && AreEquals<String>(this._id, other._id)
                    && AreEquals<DocumentReference<CarTemplate>>(this._car, other._car)
                    && AreEquals<DocumentReference<PlaycardTemplate>>(this._playcard1, other._playcard1)
                    && AreEquals<DocumentReference<PlaycardTemplate>>(this._playcard2, other._playcard2)
                    && AreEquals<DocumentReference<PlaycardTemplate>>(this._playcard3, other._playcard3)
                    && AreEquals<DocumentReference<PlaycardTemplate>>(this._playcard4, other._playcard4);
            }
        }
        
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        
        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as SquadTemplate);
        }
        
        public int CompareTo(SquadTemplate other)
        {
            if (other == (SquadTemplate)null) return 1;
            else return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        
        public static bool operator ==(SquadTemplate value1, SquadTemplate value2)
        {
            return Object.Equals(value1, value2);
        }
        
        public static bool operator !=(SquadTemplate value1, SquadTemplate value2)
        {
            return !Object.Equals(value1, value2);
        }
        
        private int ComputeHashCode()
        {
            return this.GetType().Name.GetHashCode()
                 + GetHashCodeFor<String>(this._id)
                 + GetHashCodeFor<DocumentReference<CarTemplate>>(this._car)
                 + GetHashCodeFor<DocumentReference<PlaycardTemplate>>(this._playcard1)
                 + GetHashCodeFor<DocumentReference<PlaycardTemplate>>(this._playcard2)
                 + GetHashCodeFor<DocumentReference<PlaycardTemplate>>(this._playcard3)
                 + GetHashCodeFor<DocumentReference<PlaycardTemplate>>(this._playcard4);
        }
        
        public override string ToString()
        {
            var strBuilder = new StringBuilder();
            strBuilder.Append("Id: ").Append(this._id).Append(", ");
            strBuilder.Append("Car: ").Append(this._car).Append(", ");
            strBuilder.Append("Playcard 1: ").Append(this._playcard1).Append(", ");
            strBuilder.Append("Playcard 2: ").Append(this._playcard2).Append(", ");
            strBuilder.Append("Playcard 3: ").Append(this._playcard3).Append(", ");
            strBuilder.Append("Playcard 4: ").Append(this._playcard4).Append(", ");
            if (strBuilder.Length > 2) strBuilder.Length -= 2;
            return strBuilder.ToString();
        }
    }
}

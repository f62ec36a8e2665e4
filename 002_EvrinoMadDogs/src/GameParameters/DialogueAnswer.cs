using System;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class DialogueAnswer : Document, IEquatable<DialogueAnswer>, IComparable, IComparable<DialogueAnswer>
    {
        readonly int hashCode;
        
        readonly int _id;
        public int Id { get { return _id; } } 
        
        readonly LocalizedString _answerText;
        public String AnswerText { get { return _answerText != null ? _answerText.Value : null; } } 
        
        readonly ReadOnlyList<ItemWithQuantity> _reward;
        public ReadOnlyList<ItemWithQuantity> Reward { get { return _reward; } } 
        
        readonly Dialogue _dialogue;
        public Dialogue Dialogue { get { return _dialogue; } } 
        
        public DialogueAnswer(int id, LocalizedString answerText, ReadOnlyList<ItemWithQuantity> reward, Dialogue dialogue)
        {
            this._id = id;
            this._answerText = answerText;
            this._reward = reward;
            Document.EmptyIfNull(ref _reward);
            
            this._dialogue = dialogue;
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
            
            if (this._answerText != null) this._answerText.SetLanguage(languageId);
        }
        
        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException("visitor");
            
            visitor.Visit(this);
            for (int i = 0; i < _reward.Count; i++)
            {
                this._reward[i].Apply(visitor);
            }
            if (this._dialogue != null)
            {
                this._dialogue.Apply(visitor);
            }
        }
        
        public bool Equals(DialogueAnswer other)
        {
            return this.Equals((object)other);
        }
        
        public override bool Equals(object value)
        {
            if (!(value is DialogueAnswer)) return false;
            else if (ReferenceEquals(this, value)) return true;
            else if (value == null) return false;
            else
            {
                var other = (DialogueAnswer)value;
                var hashCode1 = this.GetHashCode();
                var hashCode2 = other.GetHashCode();
                return hashCode1 == hashCode2
                    && AreEquals<Int32>(this._id, other._id)
                    && AreEquals<LocalizedString>(this._answerText, other._answerText)
                    && AreEquals<ItemWithQuantity>(this._reward, other._reward)
                    && AreEquals<Dialogue>(this._dialogue, other._dialogue);
            }
        }
        
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        
        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as DialogueAnswer);
        }
        
        public int CompareTo(DialogueAnswer other)
        {
            if (other == (DialogueAnswer)null) return 1;
            else return Id.CompareTo(other.Id);
        }
        
        public static bool operator ==(DialogueAnswer value1, DialogueAnswer value2)
        {
            return Object.Equals(value1, value2);
        }
        
        public static bool operator !=(DialogueAnswer value1, DialogueAnswer value2)
        {
            return !Object.Equals(value1, value2);
        }
        
        private int ComputeHashCode()
        {
            return this.GetType().Name.GetHashCode()
                 + GetHashCodeFor<Int32>(this._id)
                 + GetHashCodeFor<LocalizedString>(this._answerText)
                 + GetHashCodeFor<ItemWithQuantity>(this._reward)
                 + GetHashCodeFor<Dialogue>(this._dialogue);
        }
        
        public override string ToString()
        {
            var strBuilder = new StringBuilder();
            strBuilder.Append("Id: ").Append(this._id).Append(", ");
            strBuilder.Append("Answer Text: ").Append(this._answerText).Append(", ");
            strBuilder.Append("Reward: ").Append(this._reward).Append(", ");
            strBuilder.Append("Dialogue: ").Append(this._dialogue).Append(", ");
            if (strBuilder.Length > 2) strBuilder.Length -= 2;
            return strBuilder.ToString();
        }
    }
}

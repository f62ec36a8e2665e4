namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;

    // Document
    [System.CodeDom.Compiler.GeneratedCode("Charon", "custom")]
    [DataContract]
    public sealed class RaidMissionBackstory : GameData.Document, IComparable, IEquatable<RaidMissionBackstory>, IComparable<RaidMissionBackstory> {

        private int hashCode;

        private Int32 _Id;
        [DataMember(Name = "Id")]
        public Int32 Id {
            get { return this._Id; }
            set { this.ThrowIfReadOnly(); this._Id = value; }
        }

        private GameData.LocalizedString _Title;
        [DataMember(Name = "Title")]
        public GameData.LocalizedString Title_ByLanguage {
            get { return this._Title; }
            set { this.ThrowIfReadOnly(); this._Title = value; }
        }

        public String Title {
            get { 
                if (this._Title == null)
                    return null;
                return this._Title.Value;
            }
        }

        private GameData.LocalizedString _Description;
        [DataMember(Name = "Description")]
        public GameData.LocalizedString Description_ByLanguage {
            get { return this._Description; }
            set { this.ThrowIfReadOnly(); this._Description = value; }
        }

        public String Description {
            get { 
                if (this._Description == null)
                    return null;
                return this._Description.Value;
            }
        }

        private Restrictions _Restrictions;
        [DataMember(Name = "Restrictions")]
        public Restrictions Restrictions {
            get { return this._Restrictions; }
            set { this.ThrowIfReadOnly(); this._Restrictions = value; }
        }

        internal void Initialize(Func<String, Object, GameData.Document> refResolver) {
            if (refResolver == null) throw new ArgumentNullException("refResolver");
            this.ThrowIfReadOnly();
        }

        internal void SetLanguage(String language) {
            if (this._Title != null)
                this._Title.SetLanguage(language);

            if (this._Description != null)
                this._Description.SetLanguage(language);
        }

        protected internal override void SetReadOnly() {
            base.SetReadOnly();
            if (this._Title != null)
                this._Title.SetReadOnly();

            if (this._Description != null)
                this._Description.SetReadOnly();

            this.hashCode = ComputeHashCode();
        }

        #region Object members

        public bool Equals(RaidMissionBackstory other) { return this.Equals((Object)other); }
        public override Boolean Equals(Object value) {
            if (!(value is RaidMissionBackstory)) return false;
            var other = (RaidMissionBackstory)value;
            return this.GetHashCode() == other.GetHashCode()
                   && AreEquals(this._Id, other._Id) && AreEquals(this._Title, other._Title) && AreEquals(this._Description, other._Description) && AreEquals(this._Restrictions, other._Restrictions);
        }

        public override Int32 GetHashCode() {
            return this.isReadOnly ? this.hashCode : this.ComputeHashCode();
        }

        int IComparable.CompareTo(object obj) { return this.CompareTo(obj as RaidMissionBackstory); }
        public int CompareTo(RaidMissionBackstory other) { 
            return other == null ? 1 :
                   this.Id.CompareTo(other.Id);
        }

        public static bool operator ==(RaidMissionBackstory value1, RaidMissionBackstory value2) { return object.Equals(value1, value2); }
        public static bool operator !=(RaidMissionBackstory value1, RaidMissionBackstory value2) { return !object.Equals(value1, value2); }

        private int ComputeHashCode() { unchecked {
            return this.GetType().Name.GetHashCode()
                 + GetHashCodeFor(this._Id) + GetHashCodeFor(this._Title) + GetHashCodeFor(this._Description) + GetHashCodeFor(this._Restrictions) 
            ;
        } }

        public override String ToString() { var sb = new StringBuilder();
            sb.Append("Id: ").Append(this.Id).Append(", ");
            sb.Append("Title: ").Append(this.Title).Append(", ");
            sb.Append("Description: ").Append(this.Description).Append(", ");
            sb.Append("Restrictions: ").Append(this.Restrictions).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }
        #endregion
        #region Additional Statements

        #endregion
    }
}

#pragma warning disable 1591
namespace Evrino.MadDogs.GameParameters {
	using System;
	using System.CodeDom.Compiler;

	[GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class PlaycardIconSet : Document, IEquatable<PlaycardIconSet>, IComparable, IComparable<PlaycardIconSet> {

		private readonly Int32 hashCode;
        
        private readonly String _id;
        private readonly PlaycardIcon _small;
        private readonly PlaycardIcon _medium;
        private readonly PlaycardIcon _medium1;
        private readonly PlaycardIcon _medium2;
        private readonly PlaycardIcon _medium3;
        private readonly PlaycardIcon _medium4;
        private readonly PlaycardIcon _medium5;
        private readonly PlaycardIcon _medium6;
        private readonly PlaycardIcon _medium7;
        private readonly PlaycardIcon _medium8;
        private readonly PlaycardIcon _medium9;
        private readonly PlaycardIcon _medium10;
        private readonly PlaycardIcon _big1;
        private readonly PlaycardIcon _big2;
        private readonly PlaycardIcon _big3;
        private readonly PlaycardIcon _big4;
        private readonly PlaycardIcon _big5;
        private readonly PlaycardIcon _big6;
        private readonly PlaycardIcon _big7;
        private readonly PlaycardIcon _big8;
        private readonly PlaycardIcon _big9;
        private readonly PlaycardIcon _big10;

        public String Id { get { return this._id; } }

        public PlaycardIcon Small { get { return this._small; } }

        public PlaycardIcon Medium { get { return this._medium; } }

        public PlaycardIcon Medium1 { get { return this._medium1; } }

        public PlaycardIcon Medium2 { get { return this._medium2; } }

        public PlaycardIcon Medium3 { get { return this._medium3; } }

        public PlaycardIcon Medium4 { get { return this._medium4; } }

        public PlaycardIcon Medium5 { get { return this._medium5; } }

        public PlaycardIcon Medium6 { get { return this._medium6; } }

        public PlaycardIcon Medium7 { get { return this._medium7; } }

        public PlaycardIcon Medium8 { get { return this._medium8; } }

        public PlaycardIcon Medium9 { get { return this._medium9; } }

        public PlaycardIcon Medium10 { get { return this._medium10; } }

        public PlaycardIcon Big1 { get { return this._big1; } }

        public PlaycardIcon Big2 { get { return this._big2; } }

        public PlaycardIcon Big3 { get { return this._big3; } }

        public PlaycardIcon Big4 { get { return this._big4; } }

        public PlaycardIcon Big5 { get { return this._big5; } }

        public PlaycardIcon Big6 { get { return this._big6; } }

        public PlaycardIcon Big7 { get { return this._big7; } }

        public PlaycardIcon Big8 { get { return this._big8; } }

        public PlaycardIcon Big9 { get { return this._big9; } }

        public PlaycardIcon Big10 { get { return this._big10; } }

        public PlaycardIconSet (String id, PlaycardIcon small, PlaycardIcon medium, PlaycardIcon medium1, PlaycardIcon medium2, PlaycardIcon medium3, PlaycardIcon medium4, PlaycardIcon medium5, PlaycardIcon medium6, PlaycardIcon medium7, PlaycardIcon medium8, PlaycardIcon medium9, PlaycardIcon medium10, PlaycardIcon big1, PlaycardIcon big2, PlaycardIcon big3, PlaycardIcon big4, PlaycardIcon big5, PlaycardIcon big6, PlaycardIcon big7, PlaycardIcon big8, PlaycardIcon big9, PlaycardIcon big10) {
        	this._id = id;
			this._small = small;
			this._medium = medium;
			this._medium1 = medium1;
			this._medium2 = medium2;
			this._medium3 = medium3;
			this._medium4 = medium4;
			this._medium5 = medium5;
			this._medium6 = medium6;
			this._medium7 = medium7;
			this._medium8 = medium8;
			this._medium9 = medium9;
			this._medium10 = medium10;
			this._big1 = big1;
			this._big2 = big2;
			this._big3 = big3;
			this._big4 = big4;
			this._big5 = big5;
			this._big6 = big6;
			this._big7 = big7;
			this._big8 = big8;
			this._big9 = big9;
			this._big10 = big10;
			this.hashCode = this.ComputeHashCode();
		} 

		protected internal override void Init(GameData gameData, String languageId) {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
		}

		protected internal override void SetLanguage(String languageId) {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }
		
		protected internal override void Apply(GameData.Visitor visitor) {
            if (visitor == null) throw new ArgumentNullException("visitor");
            visitor.Visit(this);
			if (this._small != null) {
				this._small.Apply(visitor);
			}
			if (this._medium != null) {
				this._medium.Apply(visitor);
			}
			if (this._medium1 != null) {
				this._medium1.Apply(visitor);
			}
			if (this._medium2 != null) {
				this._medium2.Apply(visitor);
			}
			if (this._medium3 != null) {
				this._medium3.Apply(visitor);
			}
			if (this._medium4 != null) {
				this._medium4.Apply(visitor);
			}
			if (this._medium5 != null) {
				this._medium5.Apply(visitor);
			}
			if (this._medium6 != null) {
				this._medium6.Apply(visitor);
			}
			if (this._medium7 != null) {
				this._medium7.Apply(visitor);
			}
			if (this._medium8 != null) {
				this._medium8.Apply(visitor);
			}
			if (this._medium9 != null) {
				this._medium9.Apply(visitor);
			}
			if (this._medium10 != null) {
				this._medium10.Apply(visitor);
			}
			if (this._big1 != null) {
				this._big1.Apply(visitor);
			}
			if (this._big2 != null) {
				this._big2.Apply(visitor);
			}
			if (this._big3 != null) {
				this._big3.Apply(visitor);
			}
			if (this._big4 != null) {
				this._big4.Apply(visitor);
			}
			if (this._big5 != null) {
				this._big5.Apply(visitor);
			}
			if (this._big6 != null) {
				this._big6.Apply(visitor);
			}
			if (this._big7 != null) {
				this._big7.Apply(visitor);
			}
			if (this._big8 != null) {
				this._big8.Apply(visitor);
			}
			if (this._big9 != null) {
				this._big9.Apply(visitor);
			}
			if (this._big10 != null) {
				this._big10.Apply(visitor);
			}
        }

        public Boolean Equals(PlaycardIconSet other) {
            return object.Equals(this, other);
        }

        public override Boolean Equals(Object value) {
            if (!(value is PlaycardIconSet))
                return false;
            else if (System.Object.ReferenceEquals(this, value))
                return true;
            else if (value == null)
                return false;
            else {
                var other = (PlaycardIconSet)value;
                return this.GetHashCode() == other.GetHashCode() && AreEquals(this._id, other._id) && AreEquals(this._small, other._small) && AreEquals(this._medium, other._medium) && AreEquals(this._medium1, other._medium1) && AreEquals(this._medium2, other._medium2) && AreEquals(this._medium3, other._medium3) && AreEquals(this._medium4, other._medium4) && AreEquals(this._medium5, other._medium5) && AreEquals(this._medium6, other._medium6) && AreEquals(this._medium7, other._medium7) && AreEquals(this._medium8, other._medium8) && AreEquals(this._medium9, other._medium9) && AreEquals(this._medium10, other._medium10) && AreEquals(this._big1, other._big1) && AreEquals(this._big2, other._big2) && AreEquals(this._big3, other._big3) && AreEquals(this._big4, other._big4) && AreEquals(this._big5, other._big5) && AreEquals(this._big6, other._big6) && AreEquals(this._big7, other._big7) && AreEquals(this._big8, other._big8) && AreEquals(this._big9, other._big9) && AreEquals(this._big10, other._big10);
            }
        }

        public override Int32 GetHashCode() {
            return this.hashCode;
        }

        Int32 IComparable.CompareTo(Object obj) {
            return this.CompareTo(obj as PlaycardIconSet);
        }

        public Int32 CompareTo(PlaycardIconSet other) {
            if (other == null)
                return 1;
            else 
                return String.CompareOrdinal(this.Id, other.Id);
        }

        public static Boolean operator ==(PlaycardIconSet value1, PlaycardIconSet value2) {
            return object.Equals(value1, value2);
        }

        public static Boolean operator !=(PlaycardIconSet value1, PlaycardIconSet value2) {
            return !object.Equals(value1, value2);
        }

        private Int32 ComputeHashCode() {
            return this.GetType().Name.GetHashCode() + GetHashCodeFor(this._id) + GetHashCodeFor(this._small) + GetHashCodeFor(this._medium) + GetHashCodeFor(this._medium1) + GetHashCodeFor(this._medium2) + GetHashCodeFor(this._medium3) + GetHashCodeFor(this._medium4) + GetHashCodeFor(this._medium5) + GetHashCodeFor(this._medium6) + GetHashCodeFor(this._medium7) + GetHashCodeFor(this._medium8) + GetHashCodeFor(this._medium9) + GetHashCodeFor(this._medium10) + GetHashCodeFor(this._big1) + GetHashCodeFor(this._big2) + GetHashCodeFor(this._big3) + GetHashCodeFor(this._big4) + GetHashCodeFor(this._big5) + GetHashCodeFor(this._big6) + GetHashCodeFor(this._big7) + GetHashCodeFor(this._big8) + GetHashCodeFor(this._big9) + GetHashCodeFor(this._big10);
        }

        public override String ToString() {
			var sb = new System.Text.StringBuilder();
            sb.Append("Id: ").Append(this._id).Append(", ");
            sb.Append("Small: ").Append(this._small).Append(", ");
            sb.Append("Medium: ").Append(this._medium).Append(", ");
            sb.Append("Medium 1: ").Append(this._medium1).Append(", ");
            sb.Append("Medium 2: ").Append(this._medium2).Append(", ");
            sb.Append("Medium 3: ").Append(this._medium3).Append(", ");
            sb.Append("Medium 4: ").Append(this._medium4).Append(", ");
            sb.Append("Medium 5: ").Append(this._medium5).Append(", ");
            sb.Append("Medium 6: ").Append(this._medium6).Append(", ");
            sb.Append("Medium 7: ").Append(this._medium7).Append(", ");
            sb.Append("Medium 8: ").Append(this._medium8).Append(", ");
            sb.Append("Medium 9: ").Append(this._medium9).Append(", ");
            sb.Append("Medium 10: ").Append(this._medium10).Append(", ");
            sb.Append("Big 1: ").Append(this._big1).Append(", ");
            sb.Append("Big 2: ").Append(this._big2).Append(", ");
            sb.Append("Big 3: ").Append(this._big3).Append(", ");
            sb.Append("Big 4: ").Append(this._big4).Append(", ");
            sb.Append("Big 5: ").Append(this._big5).Append(", ");
            sb.Append("Big 6: ").Append(this._big6).Append(", ");
            sb.Append("Big 7: ").Append(this._big7).Append(", ");
            sb.Append("Big 8: ").Append(this._big8).Append(", ");
            sb.Append("Big 9: ").Append(this._big9).Append(", ");
            sb.Append("Big 10: ").Append(this._big10).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }
        public PlaycardSkinTemplate SkinTemplate { get; private set; }
        public Npc NpcTemplate { get; private set; }

        internal void SetPlaycardSkinTemplate(PlaycardSkinTemplate skinTemplate)
        {
            if (skinTemplate == null) throw new ArgumentNullException("skinTemplate");
            this.SkinTemplate = skinTemplate;
        }

        internal void SetNpcTemplate(Npc npcTemplate)
        {
            if (npcTemplate == null) throw new ArgumentNullException("npcTemplate");
            if (this.NpcTemplate != null) throw new InvalidOperationException("NpcTemplate " + " already set");
            this.NpcTemplate = npcTemplate;
        }
    } 
#pragma warning restore 1591
}

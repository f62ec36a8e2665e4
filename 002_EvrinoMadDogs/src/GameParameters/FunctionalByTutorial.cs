/*
 * Links a feature, identified by a string id, to the tutorial step that unlocks it, which is held
 * as a reference to a TutorialGDSteps document. The constructor stores the unresolved reference
 * and caches a hash. Init resolves the reference through GameData.FindDocument so that
 * UnlockedByTutorialStep can return the step. Equality covers both fields, while ordering is an
 * ordinal comparison of Id.
 */
using GameDevWare.Dynamic.Expressions;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public sealed class FunctionalByTutorial : Document, IEquatable<FunctionalByTutorial>, IComparable, IComparable<FunctionalByTutorial> {
        private readonly int hashCode;
        private readonly string _id;
        /// <summary>
        /// Null means no unlocking step; the getter then returns null and Init skips resolution.
        /// </summary>
        private readonly DocumentReference<TutorialGDSteps> _unlockedByTutorialStep;

        public string Id {
            get { return _id; }
        }


        public TutorialGDSteps UnlockedByTutorialStep {
            get { return _unlockedByTutorialStep != null ? _unlockedByTutorialStep.Value : null; }        
        }

        public FunctionalByTutorial(string id, DocumentReference<TutorialGDSteps> unlockedByTutorialStep) {
            this._id = id;
            this._unlockedByTutorialStep = unlockedByTutorialStep;
            // Comes last so the hash covers both assigned fields.
            this.hashCode = this.ComputeHashCode();
        }
    
        protected internal override void Init(GameData gameData, string languageId) {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            
            this.SetLanguage(languageId);
            if (this._unlockedByTutorialStep != null) {
                this._unlockedByTutorialStep.Resolve(gameData.FindDocument);
            }
        }

        protected internal override void SetLanguage(string languageId) {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }

        /// <summary>
        /// Visits only this document; the tutorial step is a separate document reached through a
        /// reference and is not walked.
        /// </summary>
        protected internal override void Apply(GameData.Visitor visitor) {
            if (visitor == null) throw new ArgumentNullException("visitor");
            
            visitor.Visit(this);
        }

        public bool Equals(FunctionalByTutorial other) {
            return this.Equals((object)other);
        }

        public override bool Equals(object value) {
            if (!(value is FunctionalByTutorial)) return false;
            if (object.ReferenceEquals(this, value)) return true;
            if (value == null) return false;

            var casted = (FunctionalByTutorial)value;
            return this.GetHashCode() == casted.GetHashCode() &&
                   Document.AreEquals(this._id, casted._id) &&
                   Document.AreEquals(this._unlockedByTutorialStep, casted._unlockedByTutorialStep);
        }

        public override int GetHashCode() {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj) {
            return this.CompareTo(obj as FunctionalByTutorial);
        }

        /// <summary>
        /// Ordinal comparison ranks by character code, so "Shop" sorts before "map" because 'S'
        /// (83) is below 'm' (109). A null Id sorts before any non-null Id, and a null other
        /// returns 1.
        /// </summary>
        public int CompareTo(FunctionalByTutorial other) {
            if (other == (FunctionalByTutorial)null) return 1;

            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        public static bool operator ==(FunctionalByTutorial value1, FunctionalByTutorial value2) {
            return object.Equals(value1, value2);
        }
        public static bool operator !=(FunctionalByTutorial value1, FunctionalByTutorial value2) {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode() {
            // Type name hash plus both field hashes, computed once and compared first in Equals as
            // a quick way to reject unequal pairs.
            return (this.GetType().Name.GetHashCode()
                    + Document.GetHashCodeFor(this._id)
                    + Document.GetHashCodeFor(this._unlockedByTutorialStep));
        }        

        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("Id: ").Append(this._id).Append(", ");
            sb.Append("Unlocked By Tutorial Step: ").Append(this._unlockedByTutorialStep).Append(", ");
            // Cuts the trailing ", " so the result ends with the tutorial step reference's text.
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }

    }
}

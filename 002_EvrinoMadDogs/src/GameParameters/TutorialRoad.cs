/*
 * Describes a tutorial road: a string id, target and start UI values, and an ordered list of
 * secondary tutorial steps. The constructor normalizes the step list before caching the hash, and
 * Apply visits the road and then each step in list order. There are no references to resolve, so
 * Init only validates its arguments. Ordering is an ordinal comparison of Id, and equality
 * compares all four fields, the list included.
 */
using GameDevWare.Dynamic.Expressions;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public sealed class TutorialRoad : Document, IEquatable<TutorialRoad>, IComparable, IComparable<TutorialRoad> {
        private readonly int hashCode;
        private readonly string _id;
        private readonly TutorialRoadTargetUi _targetUi;
        private readonly TutorialRoadStartUi _startUi;
        /// <summary>
        /// Apply reads this through Count and the indexer without a null check.
        /// </summary>
        private readonly ReadOnlyList<TutorialGDStepSecondary> _roadSteps;

        public string Id {
            get { return _id; }
        }


        public TutorialRoadTargetUi TargetUi {
            get { return _targetUi; }
        }


        public TutorialRoadStartUi StartUi {
            get { return _startUi; }
        }


        public ReadOnlyList<TutorialGDStepSecondary> RoadSteps {
            get { return _roadSteps; }
        }

        public TutorialRoad(string id, TutorialRoadTargetUi targetUi, TutorialRoadStartUi startUi, ReadOnlyList<TutorialGDStepSecondary> roadSteps) {
            this._id = id;
            this._targetUi = targetUi;
            this._startUi = startUi;
            this._roadSteps = roadSteps;
            // Passed by ref so EmptyIfNull can replace the field in place; it runs before
            // ComputeHashCode, so the hash reflects the list that ends up stored.
            Document.EmptyIfNull(ref this._roadSteps);
            this.hashCode = this.ComputeHashCode();
        }
    
        protected internal override void Init(GameData gameData, string languageId) {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            
            this.SetLanguage(languageId);
        }

        protected internal override void SetLanguage(string languageId) {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }

        protected internal override void Apply(GameData.Visitor visitor) {
            if (visitor == null) throw new ArgumentNullException("visitor");
            
            visitor.Visit(this);
            // Index loop in list order; with an empty list, only the road itself is visited.
            for (var i = 0; i < this._roadSteps.Count; i++) {
                this._roadSteps[i].Apply(visitor);
            }
        }

        public bool Equals(TutorialRoad other) {
            return this.Equals((object)other);
        }

        public override bool Equals(object value) {
            if (!(value is TutorialRoad)) return false;
            if (object.ReferenceEquals(this, value)) return true;
            if (value == null) return false;

            var casted = (TutorialRoad)value;
            // Once the cached hashes match, the steps are compared as one list through
            // Document.AreEquals.
            return this.GetHashCode() == casted.GetHashCode() &&
                   Document.AreEquals(this._id, casted._id) &&
                   Document.AreEquals(this._targetUi, casted._targetUi) &&
                   Document.AreEquals(this._startUi, casted._startUi) &&
                   Document.AreEquals(this._roadSteps, casted._roadSteps);
        }

        public override int GetHashCode() {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj) {
            return this.CompareTo(obj as TutorialRoad);
        }

        public int CompareTo(TutorialRoad other) {
            if (other == (TutorialRoad)null) return 1;

            // Ordinal comparison of Id; a null other, or an object of another type arriving
            // through IComparable, returns 1.
            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        public static bool operator ==(TutorialRoad value1, TutorialRoad value2) {
            return object.Equals(value1, value2);
        }
        public static bool operator !=(TutorialRoad value1, TutorialRoad value2) {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode() {
            return (this.GetType().Name.GetHashCode()
                    + Document.GetHashCodeFor(this._id)
                    + Document.GetHashCodeFor(this._targetUi)
                    + Document.GetHashCodeFor(this._startUi)
                    + Document.GetHashCodeFor(this._roadSteps));
        }        

        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("Id: ").Append(this._id).Append(", ");
            sb.Append("Target Ui: ").Append(this._targetUi).Append(", ");
            sb.Append("Start Ui: ").Append(this._startUi).Append(", ");
            // Appends the list object's own ToString, not each step.
            sb.Append("Road Steps: ").Append(this._roadSteps).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }

    }
}

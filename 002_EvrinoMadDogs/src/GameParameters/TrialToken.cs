/*
 * Describes a trial token: a string id, an embedded ItemTemplate and an optional duration. It
 * holds no document references, so Init only checks its arguments, and Apply visits the token and
 * then its item. Equality and hashing cover all three fields, and ordering is an ordinal
 * comparison of Id.
 */
using GameDevWare.Dynamic.Expressions;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public sealed class TrialToken : Document, IEquatable<TrialToken>, IComparable, IComparable<TrialToken> {
        private readonly int hashCode;
        private readonly string _id;
        private readonly ItemTemplate _item;
        /// <summary>
        /// Nullable. ToString prints nothing after "Duration: " when it is null, but prints
        /// "00:00:00" for TimeSpan.Zero.
        /// </summary>
        private readonly System.TimeSpan? _duration;

        public string Id {
            get { return _id; }
        }


        public ItemTemplate Item {
            get { return _item; }
        }


        public System.TimeSpan? Duration {
            get { return _duration; }
        }

        public TrialToken(string id, ItemTemplate item, System.TimeSpan? duration) {
            this._id = id;
            this._item = item;
            this._duration = duration;
            this.hashCode = this.ComputeHashCode();
        }
    
        /// <summary>
        /// Nothing to resolve; the call only rejects null arguments, here and in SetLanguage.
        /// </summary>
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
            
            // The item is embedded, so it is walked here after the token itself; a null item is
            // skipped.
            visitor.Visit(this);
            if (this._item != null) {
                this._item.Apply(visitor);
            }
        }

        public bool Equals(TrialToken other) {
            return this.Equals((object)other);
        }

        public override bool Equals(object value) {
            if (!(value is TrialToken)) return false;
            if (object.ReferenceEquals(this, value)) return true;
            if (value == null) return false;

            var casted = (TrialToken)value;
            // Checks the cached hash first, then id, item and duration.
            return this.GetHashCode() == casted.GetHashCode() &&
                   Document.AreEquals(this._id, casted._id) &&
                   Document.AreEquals(this._item, casted._item) &&
                   Document.AreEquals(this._duration, casted._duration);
        }

        public override int GetHashCode() {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj) {
            return this.CompareTo(obj as TrialToken);
        }

        /// <summary>
        /// Ordinal, so "trial_10" sorts before "trial_9" because '1' precedes '9'; a null other
        /// returns 1.
        /// </summary>
        public int CompareTo(TrialToken other) {
            if (other == (TrialToken)null) return 1;

            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        public static bool operator ==(TrialToken value1, TrialToken value2) {
            return object.Equals(value1, value2);
        }
        public static bool operator !=(TrialToken value1, TrialToken value2) {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode() {
            return (this.GetType().Name.GetHashCode()
                    + Document.GetHashCodeFor(this._id)
                    + Document.GetHashCodeFor(this._item)
                    + Document.GetHashCodeFor(this._duration));
        }        

        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("Id: ").Append(this._id).Append(", ");
            sb.Append("Item: ").Append(this._item).Append(", ");
            sb.Append("Duration: ").Append(this._duration).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }

    }
}

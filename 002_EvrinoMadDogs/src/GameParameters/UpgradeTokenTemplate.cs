/*
 * Describes an upgrade token: a string id, an embedded ItemTemplate for the token itself, a
 * reference to the item template it upgrades, and a level. Init resolves the upgraded-item
 * reference through GameData.FindDocument. Apply visits the token and its embedded item but not
 * the referenced one. Equality and hashing cover all four fields, and ordering is an ordinal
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
    public sealed class UpgradeTokenTemplate : Document, IEquatable<UpgradeTokenTemplate>, IComparable, IComparable<UpgradeTokenTemplate> {
        private readonly int hashCode;
        private readonly string _id;
        /// <summary>
        /// Embedded template, walked by Apply.
        /// </summary>
        private readonly ItemTemplate _item;
        /// <summary>
        /// Points at a separate ItemTemplate document and is resolved in Init; UpgradedItem returns
        /// null when the reference is null.
        /// </summary>
        private readonly DocumentReference<ItemTemplate> _upgradedItem;
        private readonly int _level;

        public string Id {
            get { return _id; }
        }


        public ItemTemplate Item {
            get { return _item; }
        }


        public ItemTemplate UpgradedItem {
            get { return _upgradedItem != null ? _upgradedItem.Value : null; }        
        }


        public int Level {
            get { return _level; }
        }

        public UpgradeTokenTemplate(string id, ItemTemplate item, DocumentReference<ItemTemplate> upgradedItem, int level) {
            this._id = id;
            this._item = item;
            this._upgradedItem = upgradedItem;
            this._level = level;
            // Comes last, after all four fields are set.
            this.hashCode = this.ComputeHashCode();
        }
    
        protected internal override void Init(GameData gameData, string languageId) {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            
            this.SetLanguage(languageId);
            // Skipped when no upgraded item is referenced.
            if (this._upgradedItem != null) {
                this._upgradedItem.Resolve(gameData.FindDocument);
            }
        }

        protected internal override void SetLanguage(string languageId) {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }

        protected internal override void Apply(GameData.Visitor visitor) {
            if (visitor == null) throw new ArgumentNullException("visitor");
            
            // Only embedded data is walked, so the referenced upgraded item is left out here.
            visitor.Visit(this);
            if (this._item != null) {
                this._item.Apply(visitor);
            }
        }

        public bool Equals(UpgradeTokenTemplate other) {
            return this.Equals((object)other);
        }

        public override bool Equals(object value) {
            if (!(value is UpgradeTokenTemplate)) return false;
            if (object.ReferenceEquals(this, value)) return true;
            if (value == null) return false;

            var casted = (UpgradeTokenTemplate)value;
            // Passes the reference object itself, not the resolved template, to AreEquals,
            // alongside id, item and level.
            return this.GetHashCode() == casted.GetHashCode() &&
                   Document.AreEquals(this._id, casted._id) &&
                   Document.AreEquals(this._item, casted._item) &&
                   Document.AreEquals(this._upgradedItem, casted._upgradedItem) &&
                   Document.AreEquals(this._level, casted._level);
        }

        public override int GetHashCode() {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj) {
            return this.CompareTo(obj as UpgradeTokenTemplate);
        }

        public int CompareTo(UpgradeTokenTemplate other) {
            if (other == (UpgradeTokenTemplate)null) return 1;

            // Ordinal comparison of Id; a null other returns 1, and through IComparable an object
            // of another type also returns 1.
            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        public static bool operator ==(UpgradeTokenTemplate value1, UpgradeTokenTemplate value2) {
            return object.Equals(value1, value2);
        }
        public static bool operator !=(UpgradeTokenTemplate value1, UpgradeTokenTemplate value2) {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode() {
            // Summed hashes of the type name and all four fields; the level enters as a plain int
            // hash, and the order of the terms does not affect the sum.
            return (this.GetType().Name.GetHashCode()
                    + Document.GetHashCodeFor(this._id)
                    + Document.GetHashCodeFor(this._item)
                    + Document.GetHashCodeFor(this._upgradedItem)
                    + Document.GetHashCodeFor(this._level));
        }        

        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("Id: ").Append(this._id).Append(", ");
            sb.Append("Item: ").Append(this._item).Append(", ");
            sb.Append("Upgraded Item: ").Append(this._upgradedItem).Append(", ");
            sb.Append("Level: ").Append(this._level).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }

    }
}

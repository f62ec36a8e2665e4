#pragma warning disable 1591
namespace Evrino.MadDogs.GameParameters {
	using System;
	using System.CodeDom.Compiler;

	[GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class EnemyRollTemplate : Document, IEquatable<EnemyRollTemplate>, IComparable, IComparable<EnemyRollTemplate> {

		private readonly Int32 hashCode;
        
        private readonly Int32 _id;
        private readonly String _displayName;
        private readonly DocumentReference<PlaycardTemplate> _playcard;
        private readonly Int32 _enemyLevel;
        private readonly ReadOnlyList<DocumentReference<AbilityTemplate>> _abilities; private ReadOnlyList<AbilityTemplate> _abilities_Dereferenced;
        private readonly DocumentReference<UtilityItemTemplate> _utilityItem;
        private readonly DocumentReference<ArmorItemTemplate> _armorItem;
        private readonly DocumentReference<AmmoItemTemplate> _ammoItem;
        private readonly Single _powerMultiplicator;
        private readonly Boolean _isBoss;

        public Int32 Id { get { return this._id; } }

        public String DisplayName { get { return this._displayName; } }

        public PlaycardTemplate Playcard { get { return this._playcard != null ? this._playcard.Value : null; } }

        public Int32 EnemyLevel { get { return this._enemyLevel; } }

        public ReadOnlyList<AbilityTemplate> Abilities { get { return Document.DereferenceCollection(this._abilities, ref this._abilities_Dereferenced); } }

        public UtilityItemTemplate UtilityItem { get { return this._utilityItem != null ? this._utilityItem.Value : null; } }

        public ArmorItemTemplate ArmorItem { get { return this._armorItem != null ? this._armorItem.Value : null; } }

        public AmmoItemTemplate AmmoItem { get { return this._ammoItem != null ? this._ammoItem.Value : null; } }

        public Single PowerMultiplicator { get { return this._powerMultiplicator; } }

        public Boolean IsBoss { get { return this._isBoss; } }

        public EnemyRollTemplate (Int32 id, String displayName, DocumentReference<PlaycardTemplate> playcard, Int32 enemyLevel, ReadOnlyList<DocumentReference<AbilityTemplate>> abilities, DocumentReference<UtilityItemTemplate> utilityItem, DocumentReference<ArmorItemTemplate> armorItem, DocumentReference<AmmoItemTemplate> ammoItem, Single powerMultiplicator, Boolean isBoss) {
        	this._id = id;
			this._displayName = displayName;
			this._playcard = playcard;
			this._enemyLevel = enemyLevel;
            this._abilities = abilities; Document.EmptyIfNull(ref this._abilities);
			this._utilityItem = utilityItem;
			this._armorItem = armorItem;
			this._ammoItem = ammoItem;
			this._powerMultiplicator = powerMultiplicator;
			this._isBoss = isBoss;
			this.hashCode = this.ComputeHashCode();
		} 

		protected internal override void Init(GameData gameData, String languageId) {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			if (this._playcard != null) {
				this._playcard.Resolve(gameData.FindDocument);
			}
			foreach(var item in this._abilities) {
                item.Resolve(gameData.FindDocument);
            }
			if (this._utilityItem != null) {
				this._utilityItem.Resolve(gameData.FindDocument);
			}
			if (this._armorItem != null) {
				this._armorItem.Resolve(gameData.FindDocument);
			}
			if (this._ammoItem != null) {
				this._ammoItem.Resolve(gameData.FindDocument);
			}
		}

		protected internal override void SetLanguage(String languageId) {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }
		
		protected internal override void Apply(GameData.Visitor visitor) {
            if (visitor == null) throw new ArgumentNullException("visitor");
            visitor.Visit(this);
        }

        public Boolean Equals(EnemyRollTemplate other) {
            return object.Equals(this, other);
        }

        public override Boolean Equals(Object value) {
            if (!(value is EnemyRollTemplate))
                return false;
            else if (System.Object.ReferenceEquals(this, value))
                return true;
            else if (value == null)
                return false;
            else {
                var other = (EnemyRollTemplate)value;
                return this.GetHashCode() == other.GetHashCode() && AreEquals(this._id, other._id) && AreEquals(this._displayName, other._displayName) && AreEquals(this._playcard, other._playcard) && AreEquals(this._enemyLevel, other._enemyLevel) && AreEquals(this._abilities, other._abilities) && AreEquals(this._utilityItem, other._utilityItem) && AreEquals(this._armorItem, other._armorItem) && AreEquals(this._ammoItem, other._ammoItem) && AreEquals(this._powerMultiplicator, other._powerMultiplicator) && AreEquals(this._isBoss, other._isBoss);
            }
        }

        public override Int32 GetHashCode() {
            return this.hashCode;
        }

        Int32 IComparable.CompareTo(Object obj) {
            return this.CompareTo(obj as EnemyRollTemplate);
        }

        public Int32 CompareTo(EnemyRollTemplate other) {
            if (other == null)
                return 1;
            else 
                return this.Id.CompareTo(other.Id);
        }

        public static Boolean operator ==(EnemyRollTemplate value1, EnemyRollTemplate value2) {
            return object.Equals(value1, value2);
        }

        public static Boolean operator !=(EnemyRollTemplate value1, EnemyRollTemplate value2) {
            return !object.Equals(value1, value2);
        }

        private Int32 ComputeHashCode() {
            return this.GetType().Name.GetHashCode() + GetHashCodeFor(this._id) + GetHashCodeFor(this._displayName) + GetHashCodeFor(this._playcard) + GetHashCodeFor(this._enemyLevel) + GetHashCodeFor(this._abilities) + GetHashCodeFor(this._utilityItem) + GetHashCodeFor(this._armorItem) + GetHashCodeFor(this._ammoItem) + GetHashCodeFor(this._powerMultiplicator) + GetHashCodeFor(this._isBoss);
        }

        public override String ToString() {
			var sb = new System.Text.StringBuilder();
            sb.Append("Id: ").Append(this._id).Append(", ");
            sb.Append("DisplayName: ").Append(this._displayName).Append(", ");
            sb.Append("Playcard: ").Append(this._playcard).Append(", ");
            sb.Append("Enemy Level: ").Append(this._enemyLevel).Append(", ");
            sb.Append("Abilities: ").Append(this._abilities).Append(", ");
            sb.Append("Utility Item: ").Append(this._utilityItem).Append(", ");
            sb.Append("Armor Item: ").Append(this._armorItem).Append(", ");
            sb.Append("Ammo Item: ").Append(this._ammoItem).Append(", ");
            sb.Append("Power Multiplicator: ").Append(this._powerMultiplicator).Append(", ");
            sb.Append("Is Boss: ").Append(this._isBoss).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }
    }
} 
#pragma warning restore 1591

namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.Linq;
	using System.Text;
	using System.Xml.Serialization;

	/// <summary>
	/// One computer-controlled enemy setup: a playcard, a level and up to three item references. It
	/// has no list fields, so the constructor has no null-to-empty step.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class BotEnemyTemplate : Document, System.IEquatable<BotEnemyTemplate>, System.IComparable, System.IComparable<BotEnemyTemplate>
	{
		private readonly int hashCode;
		
		private readonly int _id;
		private readonly DocumentReference<PlaycardTemplate> _playcard;
		private readonly int _level;
		private readonly DocumentReference<UtilityItemTemplate> _utilityItem;
		private readonly DocumentReference<ArmorItemTemplate> _armorItem;
		private readonly DocumentReference<AmmoItemTemplate> _ammoItem;

		/// <summary>
		/// Unique ID
		/// </summary>
		public int Id
		{
			get { return this._id; }
		}
		
		/// <summary>
		/// NPC Identifier
		/// </summary>
		public PlaycardTemplate Playcard
		{
			get { return this._playcard != null ? this._playcard.Value : default(PlaycardTemplate); }
		}
		
		/// <summary>
		/// Enemy's level
		/// </summary>
		public int Level
		{
			get { return this._level; }
		}
		
		/// <summary>
		/// Enemy's utility item. Note that according ItemType and UsageType all other item fields (armor, ammo) should be set to null
		/// /global/evrino/playcardtemplate[]/itemslot[slotCategory=UtilitySlot]/slot/itemtemplate[]
		/// </summary>
		public UtilityItemTemplate UtilityItem
		{
			get { return this._utilityItem != null ? this._utilityItem.Value : default(UtilityItemTemplate); }
		}
		
		/// <summary>
		/// Enemy's armor item. Note that according ItemType and UsageType all other item fields (utility, ammo) should be set to null
		/// /global/evrino/playcardtemplate[]/itemslot[slotCategory=ArmorySlot]/slot/itemtemplate[]
		/// </summary>
		public ArmorItemTemplate ArmorItem
		{
			get { return this._armorItem != null ? this._armorItem.Value : default(ArmorItemTemplate); }
		}
		
		/// <summary>
		/// Enemy's ammo item. Note that according ItemType and UsageType all other item fields (utility, armor) should be set to null
		/// /global/evrino/playcardtemplate[]/itemslot[slotCategory=AmmoSlot]/slot/itemtemplate[]
		/// </summary>
		public AmmoItemTemplate AmmoItem
		{
			get { return this._ammoItem != null ? this._ammoItem.Value : default(AmmoItemTemplate); }
		}
		
		/// <summary>
		/// Accepts any mix of utility, armor and ammo references, including all three or none.
		/// Level is accepted as any value, zero and negative included.
		/// </summary>
		public BotEnemyTemplate(int id, DocumentReference<PlaycardTemplate> playcard, int level, DocumentReference<UtilityItemTemplate> utilityItem, DocumentReference<ArmorItemTemplate> armorItem, DocumentReference<AmmoItemTemplate> ammoItem)
		{
			this._id = id;
			this._playcard = playcard;
			this._level = level;
			this._utilityItem = utilityItem;
			this._armorItem = armorItem;
			this._ammoItem = ammoItem;
			
			// This runs last, after every field is set, so the cached hash covers them all.
			this.hashCode = this.ComputeHashCode();
		}
		
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new System.ArgumentNullException("gameData"); 
			if (languageId == null) throw new System.ArgumentNullException("languageId"); 
			this.SetLanguage(languageId);
			// Null references are skipped, so the matching property returns default for that
			// template type.
			if (this._playcard != null) {
				this._playcard.Resolve(gameData.FindDocument);
			}
			// The three item references resolve independently. Resolving one neither clears nor
			// checks the others.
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

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new System.ArgumentNullException("languageId"); 
		}
		
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new System.ArgumentNullException("visitor"); 
			
			// Only this record is visited. The playcard and items are references, and there are no
			// nested records to walk.
			visitor.Visit(this);
		}
		
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		public bool Equals(BotEnemyTemplate other)
		{
			return Equals((object)other);
		}
		
		/// <summary>
		/// Tests whether two objects are equal.
		/// </summary>
		public override bool Equals(object value)
		{
			if(!(value is BotEnemyTemplate)) return false;
			else if((object)this == value) return true;
			else if(value == null) return false;
			else {
				var other_BotEnemyTemplate = (BotEnemyTemplate)value;
				return true
				&& this.GetHashCode() == other_BotEnemyTemplate.GetHashCode()
				&& AreEquals<int>(this._id, other_BotEnemyTemplate._id)
				&& AreEquals<DocumentReference<PlaycardTemplate>>(this._playcard, other_BotEnemyTemplate._playcard)
				&& AreEquals<int>(this._level, other_BotEnemyTemplate._level)
				&& AreEquals<DocumentReference<UtilityItemTemplate>>(this._utilityItem, other_BotEnemyTemplate._utilityItem)
				&& AreEquals<DocumentReference<ArmorItemTemplate>>(this._armorItem, other_BotEnemyTemplate._armorItem)
				&& AreEquals<DocumentReference<AmmoItemTemplate>>(this._ammoItem, other_BotEnemyTemplate._ammoItem)
				;
			}
		}
		
		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			return this.hashCode;
		}
		
		int IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj as BotEnemyTemplate);
		}
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		public int CompareTo(BotEnemyTemplate other)
		{
			// A null sorts before this one. When called through IComparable, so does any object
			// that is not a BotEnemyTemplate.
			if(other == null) return 1;
			// Id alone sets the order. Templates that share an Id compare as 0, whatever their
			// level or items.
			return this.Id.CompareTo(other.Id);
		}
		
		/// <summary>
		/// Tests whether two objects are equal.
		/// </summary>
		public static bool operator == (BotEnemyTemplate value1, BotEnemyTemplate value2)
		{
			return object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Tests whether two objects are different.
		/// </summary>
		public static bool operator != (BotEnemyTemplate value1, BotEnemyTemplate value2)
		{
			return !object.Equals(value1, value2);
		}
		
		private int ComputeHashCode()
		{
			// Because the terms are summed, an enemy with Id 5 and Level 3 hashes the same as one
			// with Id 3 and Level 5. Equals separates them field by field.
			return 0
			+ this.GetType().Name.GetHashCode()
			+ GetHashCodeFor<int>(this._id)
			+ GetHashCodeFor<DocumentReference<PlaycardTemplate>>(this._playcard)
			+ GetHashCodeFor<int>(this._level)
			+ GetHashCodeFor<DocumentReference<UtilityItemTemplate>>(this._utilityItem)
			+ GetHashCodeFor<DocumentReference<ArmorItemTemplate>>(this._armorItem)
			+ GetHashCodeFor<DocumentReference<AmmoItemTemplate>>(this._ammoItem)
			;
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Playcard: ").Append(this._playcard).Append(", ");
			sb.Append("Level: ").Append(this._level).Append(", ");
			sb.Append("Utility Item: ").Append(this._utilityItem).Append(", ");
			sb.Append("Armor Item: ").Append(this._armorItem).Append(", ");
			sb.Append("Ammo Item: ").Append(this._ammoItem).Append(", ");
			// Strips the ", " after the last field.
			if(sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

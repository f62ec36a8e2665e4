using System;
using System.CodeDom.Compiler;
using System.Text;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class PlaycardEquipment : Document,
		IEquatable<PlaycardEquipment>,
		IComparable,
		IComparable<PlaycardEquipment>
	{
		private readonly int hashCode;
		
		
		private readonly string _id;
		private readonly PlaycardEquipmentSlot _slot;
		private readonly PlaycardEquipmentRarity _rarity;
		private readonly ItemTemplate _item;
		private readonly ReadOnlyList<DocumentReference<ItemBonusTemplate>> _bonuses;
		
		private ReadOnlyList<ItemBonusTemplate> _bonuses_Dereferenced;
		
		public string Id { get { return this._id; } }
		public PlaycardEquipmentSlot Slot { get { return this._slot; } }
		public PlaycardEquipmentRarity Rarity { get { return this._rarity; } }
		public ItemTemplate Item { get { return this._item; } }
		public ReadOnlyList<ItemBonusTemplate> Bonuses { get { return DereferenceCollection(this._bonuses, ref this._bonuses_Dereferenced); } }
		
		public PlaycardEquipment(string id, PlaycardEquipmentSlot slot, PlaycardEquipmentRarity rarity, ItemTemplate item, ReadOnlyList<DocumentReference<ItemBonusTemplate>> bonuses)
		{
			
			this._id = id;
			this._slot = slot;
			this._rarity = rarity;
			this._item = item;
			this._bonuses = bonuses;
			Document.EmptyIfNull(ref this._bonuses);
			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			foreach (var item in this._bonuses)
			{
				item.Resolve(gameData.FindDocument);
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
			if (this._item != null)
			{
				this._item.Apply(visitor);
			}
		}
		
		public Boolean Equals(PlaycardEquipment other)
		{
			return this.Equals((object)other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is PlaycardEquipment)) return false;
			if ((object)this == value) return true;
			if (value == null) return false;
			var other = (PlaycardEquipment)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._slot, other._slot)
				&& Document.AreEquals(this._rarity, other._rarity)
				&& Document.AreEquals(this._item, other._item)
				&& Document.AreEquals(this._bonuses, other._bonuses)
			;
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}
		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as PlaycardEquipment);
		}
		public Int32 CompareTo(PlaycardEquipment other)
		{
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static Boolean operator ==(PlaycardEquipment value1, PlaycardEquipment value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(PlaycardEquipment value1, PlaycardEquipment value2) { return !Object.Equals(value1, value2); }
		
		
		private Int32 ComputeHashCode()
		{
			return 
				GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._slot)
				+ Document.GetHashCodeFor(this._rarity)
				+ Document.GetHashCodeFor(this._item)
				+ Document.GetHashCodeFor(this._bonuses)
			;
		}
		
		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Slot: ").Append(this._slot).Append(", ");
			str.Append("Rarity: ").Append(this._rarity).Append(", ");
			str.Append("Item: ").Append(this._item).Append(", ");
			str.Append("Bonuses: ").Append(this._bonuses).Append(", ");
			if (str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

using System.Linq;
namespace Evrino.MadDogs.GameParameters
{
	[System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class ItemDrop : global::Evrino.MadDogs.GameParameters.Document, global::System.IEquatable<ItemDrop>, global::System.IComparable, global::System.IComparable<ItemDrop>
	{
		private readonly int hashCode;
		
		private readonly int _id;
		
		private readonly global::Evrino.MadDogs.GameParameters.DocumentReference<global::Evrino.MadDogs.GameParameters.ItemTemplate> _item;
		
		/// <summary> Шанс выпадения предмета </summary>
		private readonly float _dropChance;
		
		/// <summary> Минимальное кол-во выпавших предметов </summary>
		private readonly int _quantityMin;
		
		/// <summary> Максимальное кол-во выпавших предметов </summary>
		private readonly int _quantityMax;
		
		public int Id { get { return _id; } }
		
		public global::Evrino.MadDogs.GameParameters.ItemTemplate Item { get { return _item != null ? _item.Value : null; } }
		
		/// <summary> Шанс выпадения предмета </summary>
		public float DropChance { get { return _dropChance; } }
		
		/// <summary> Минимальное кол-во выпавших предметов </summary>
		public int QuantityMin { get { return _quantityMin; } }
		
		/// <summary> Максимальное кол-во выпавших предметов </summary>
		public int QuantityMax { get { return _quantityMax; } }
		
		/// <summary> Initializes a new instance of the <see cref="ItemDrop"/> class. </summary>
		/// <param name="dropChance"> Шанс выпадения предмета </param>
		/// <param name="quantityMin"> Минимальное кол-во выпавших предметов </param>
		/// <param name="quantityMax"> Максимальное кол-во выпавших предметов </param>
		public ItemDrop(int id, global::Evrino.MadDogs.GameParameters.DocumentReference<global::Evrino.MadDogs.GameParameters.ItemTemplate> item, float dropChance, int quantityMin, int quantityMax)
		{
			this._id = id;
			this._item = item;
			this._dropChance = dropChance;
			this._quantityMin = quantityMin;
			this._quantityMax = quantityMax;
			this.hashCode = this.ComputeHashCode();
		}
		
		/// <summary>Initializes document and fill additional fields if needed</summary>
		/// <param name="gameData">Game data for linking</param>
		/// <param name="languageId">Language ID for lookup</param>
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new global::System.ArgumentNullException("gameData");
			if (languageId == null) throw new global::System.ArgumentNullException("languageId");
			
			SetLanguage(languageId);
			
			// Resolve item references
			if (_item != null)
			{
				_item.Resolve(gameData.FindDocument);
			}
		}
		
		/// <summary>Sets language of document</summary>
		/// <param name="languageId">Language ID for lookup</param>
		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new global::System.ArgumentNullException("languageId");
		}
		
		/// <summary>Visits document and all sub-documents. Used primary to collect all referenced documents.</summary>
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new global::System.ArgumentNullException("visitor");
			visitor.Visit(this);
		}
		
		/// <summary>Determines whether the specified <see cref="ItemDrop" /> is equal to this instance.</summary>
		/// <param name="other">The <see cref="ItemDrop" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public bool Equals(ItemDrop other)
		{
			return this.Equals((object)other);
		}
		
		/// <summary>Determines whether the specified <see cref="object" /> is equal to this instance.</summary>
		/// <param name="value">The <see cref="object" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object value)
		{
			
			if (!(value is ItemDrop)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			
			var other = (ItemDrop)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._item, other._item)
				&& Document.AreEquals(this._dropChance, other._dropChance)
				&& Document.AreEquals(this._quantityMin, other._quantityMin)
				&& Document.AreEquals(this._quantityMax, other._quantityMax);
		}
		
		/// <summary>Returns a hash code for this instance.</summary>
		/// <returns> A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
		public override int GetHashCode()
		{
			return this.hashCode;
		}
		
		int System.IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj as ItemDrop);
		}
		
		public int CompareTo(ItemDrop other)
		{
			if (other == null) return 1;
			return this.Id.CompareTo(other.Id);
		}
		
		public static bool operator ==( ItemDrop value1, ItemDrop value2)
		{
			return object.Equals(value1, value2);
		}
		
		public static bool operator !=( ItemDrop value1,  ItemDrop value2)
		{
			return !object.Equals(value1, value2);
		}
		
		private int ComputeHashCode()
		{
			return this.GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(_id)
				+ Document.GetHashCodeFor(_item)
				+ Document.GetHashCodeFor(_dropChance)
				+ Document.GetHashCodeFor(_quantityMin)
				+ Document.GetHashCodeFor(_quantityMax);
		}
		
		/// <summary>Returns a <see cref="string" /> that represents this instance.</summary>
		/// <returns>A <see cref="string" /> that represents this instance.</returns>
		public override string ToString()
		{
			var toStringBuilder = new global::System.Text.StringBuilder();
			
			toStringBuilder.Append("Id: ").Append(this._id).Append(", ");
			toStringBuilder.Append("Item: ").Append(this._item).Append(", ");
			toStringBuilder.Append("Drop Chance: ").Append(this._dropChance).Append(", ");
			toStringBuilder.Append("Quantity Min: ").Append(this._quantityMin).Append(", ");
			toStringBuilder.Append("Quantity Max: ").Append(this._quantityMax).Append(", ");
			
			if (toStringBuilder.Length > 2) toStringBuilder.Length -= 2;
			return toStringBuilder.ToString();
		}
	}
}

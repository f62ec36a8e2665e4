/*
 * Describes one special offer as a fixed record: an Id, a single cost given as an
 * ItemWithQuantity, and the list of items it grants. There are no document references, so Init
 * only validates its arguments and applies the language. Apply hands the visitor this record, then
 * the cost, then each item. Equality checks the hash cached at construction before comparing
 * fields, and ordering uses Id alone.
 */
namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.Linq;
	using System.Text;
	using System.Xml.Serialization;

	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class SpecialOfferPurchase : Document, System.IEquatable<SpecialOfferPurchase>, System.IComparable, System.IComparable<SpecialOfferPurchase>
	{
		private readonly int hashCode;
		
		private readonly int _id;
		/// <summary>
		/// Held directly rather than as a DocumentReference, so Init has nothing to resolve. It may
		/// be null, which Apply checks before visiting it.
		/// </summary>
		private readonly ItemWithQuantity _cost;
		private readonly ReadOnlyList<ItemWithQuantity> _items;

		/// <summary>
		/// Unique identifier
		/// </summary>
		public int Id
		{
			get { return this._id; }
		}
		
		public ItemWithQuantity Cost
		{
			get { return this._cost; }
		}
		
		public ReadOnlyList<ItemWithQuantity> Items
		{
			get { return this._items; }
		}
		
		public SpecialOfferPurchase(int id, ItemWithQuantity cost, ReadOnlyList<ItemWithQuantity> items)
		{
			this._id = id;
			this._cost = cost;
			this._items = items;
			// Apply reads Count on _items with no null check, so it depends on this call leaving a
			// list in place.
			EmptyIfNull<ItemWithQuantity>(ref this._items);
			
			// Computed after every assignment so that the cached hash covers the final cost and
			// item list.
			this.hashCode = this.ComputeHashCode();
		}
		
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new System.ArgumentNullException("gameData"); 
			if (languageId == null) throw new System.ArgumentNullException("languageId"); 
			// Nothing is resolved here, since no field holds a DocumentReference.
			this.SetLanguage(languageId);
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new System.ArgumentNullException("languageId"); 
		}
		
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new System.ArgumentNullException("visitor"); 
			
			visitor.Visit(this);
			// Unlike _items, the cost may be null, so it is visited only when present. The items
			// follow in list order, each given the same visitor.
			if (this._cost != null) {
				this._cost.Apply(visitor);
			}
			for (int index_items = 0; index_items < this._items.Count; index_items++) {
				this._items[index_items].Apply(visitor);
			}
		}
		
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		public bool Equals(SpecialOfferPurchase other)
		{
			return Equals((object)other);
		}
		
		/// <summary>
		/// Tests whether two objects are equal.
		/// </summary>
		public override bool Equals(object value)
		{
			if(!(value is SpecialOfferPurchase)) return false;
			else if((object)this == value) return true;
			else if(value == null) return false;
			else {
				var other_SpecialOfferPurchase = (SpecialOfferPurchase)value;
				// The hash comparison rejects most differing offers before AreEquals compares Id,
				// cost and the item lists.
				return true
				&& this.GetHashCode() == other_SpecialOfferPurchase.GetHashCode()
				&& AreEquals<int>(this._id, other_SpecialOfferPurchase._id)
				&& AreEquals<ItemWithQuantity>(this._cost, other_SpecialOfferPurchase._cost)
				&& AreEquals<ItemWithQuantity>(this._items, other_SpecialOfferPurchase._items)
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
			return this.CompareTo(obj as SpecialOfferPurchase);
		}
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		public int CompareTo(SpecialOfferPurchase other)
		{
			if(other == null) return 1;
			// Ordering uses Id only: offers 2 and 9 give a negative result whatever their costs,
			// and a null other returns 1 above.
			return this.Id.CompareTo(other.Id);
		}
		
		/// <summary>
		/// Tests whether two objects are equal.
		/// </summary>
		public static bool operator == (SpecialOfferPurchase value1, SpecialOfferPurchase value2)
		{
			return object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Tests whether two objects are different.
		/// </summary>
		public static bool operator != (SpecialOfferPurchase value1, SpecialOfferPurchase value2)
		{
			return !object.Equals(value1, value2);
		}
		
		private int ComputeHashCode()
		{
			// Sums the type name's hash with each field's hash, so two offers whose cost and items
			// are equal share a hash only if their Ids match too.
			return 0
			+ this.GetType().Name.GetHashCode()
			+ GetHashCodeFor<int>(this._id)
			+ GetHashCodeFor<ItemWithQuantity>(this._cost)
			+ GetHashCodeFor<ItemWithQuantity>(this._items)
			;
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Cost: ").Append(this._cost).Append(", ");
			sb.Append("Items: ").Append(this._items).Append(", ");
			// Removes the trailing ", " that follows the last entry.
			if(sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

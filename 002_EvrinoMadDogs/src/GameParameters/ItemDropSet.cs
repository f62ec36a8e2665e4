using System.Linq;
namespace Evrino.MadDogs.GameParameters
{
	[System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class ItemDropSet : global::Evrino.MadDogs.GameParameters.Document, global::System.IEquatable<ItemDropSet>, global::System.IComparable, global::System.IComparable<ItemDropSet>
	{
		private readonly int hashCode;
		
		private readonly string _id;
		
		/// <summary> Шанс, что этот пак вообще будет разыгрываться/выкидываться </summary>
		private readonly float _rollChance;
		
		private readonly global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.ItemDrop> _possibleContent;
		
		private readonly int _quantity;
		
		private readonly global::Evrino.MadDogs.GameParameters.ItemType _type;
		
		public string Id { get { return _id; } }
		
		/// <summary> Шанс, что этот пак вообще будет разыгрываться/выкидываться </summary>
		public float RollChance { get { return _rollChance; } }
		
		public global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.ItemDrop> PossibleContent { get { return _possibleContent; } }
		
		public int Quantity { get { return _quantity; } }
		
		public global::Evrino.MadDogs.GameParameters.ItemType Type { get { return _type; } }
		
		/// <summary> Initializes a new instance of the <see cref="ItemDropSet"/> class. </summary>
		/// <param name="rollChance"> Шанс, что этот пак вообще будет разыгрываться/выкидываться </param>
		public ItemDropSet(string id, float rollChance, global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.ItemDrop> possibleContent, int quantity, global::Evrino.MadDogs.GameParameters.ItemType type)
		{
			this._id = id;
			this._rollChance = rollChance;
			this._possibleContent = possibleContent;
			Document.EmptyIfNull(ref this._possibleContent);
			this._quantity = quantity;
			this._type = type;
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
			
			for (int i = 0; i < this._possibleContent.Count; i++)
			{
				this._possibleContent[i].Apply(visitor);
			}
		}
		
		/// <summary>Determines whether the specified <see cref="ItemDropSet" /> is equal to this instance.</summary>
		/// <param name="other">The <see cref="ItemDropSet" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public bool Equals(ItemDropSet other)
		{
			return this.Equals((object)other);
		}
		
		/// <summary>Determines whether the specified <see cref="object" /> is equal to this instance.</summary>
		/// <param name="value">The <see cref="object" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object value)
		{
			
			if (!(value is ItemDropSet)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			
			var other = (ItemDropSet)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._rollChance, other._rollChance)
				&& Document.AreEquals(this._possibleContent, other._possibleContent)
				&& Document.AreEquals(this._quantity, other._quantity)
				&& Document.AreEquals(this._type, other._type);
		}
		
		/// <summary>Returns a hash code for this instance.</summary>
		/// <returns> A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
		public override int GetHashCode()
		{
			return this.hashCode;
		}
		
		int System.IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj as ItemDropSet);
		}
		
		public int CompareTo(ItemDropSet other)
		{
			if (other == null) return 1;
			return string.Compare(this.Id, other.Id, global::System.StringComparison.Ordinal);
		}
		
		public static bool operator ==( ItemDropSet value1, ItemDropSet value2)
		{
			return object.Equals(value1, value2);
		}
		
		public static bool operator !=( ItemDropSet value1,  ItemDropSet value2)
		{
			return !object.Equals(value1, value2);
		}
		
		private int ComputeHashCode()
		{
			return this.GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(_id)
				+ Document.GetHashCodeFor(_rollChance)
				+ Document.GetHashCodeFor(_possibleContent)
				+ Document.GetHashCodeFor(_quantity)
				+ Document.GetHashCodeFor(_type);
		}
		
		/// <summary>Returns a <see cref="string" /> that represents this instance.</summary>
		/// <returns>A <see cref="string" /> that represents this instance.</returns>
		public override string ToString()
		{
			var toStringBuilder = new global::System.Text.StringBuilder();
			
			toStringBuilder.Append("Id: ").Append(this._id).Append(", ");
			toStringBuilder.Append("Roll Chance: ").Append(this._rollChance).Append(", ");
			toStringBuilder.Append("Possible Content: ").Append(this._possibleContent).Append(", ");
			toStringBuilder.Append("Quantity: ").Append(this._quantity).Append(", ");
			toStringBuilder.Append("Drop Type: ").Append(this._type).Append(", ");
			
			if (toStringBuilder.Length > 2) toStringBuilder.Length -= 2;
			return toStringBuilder.ToString();
		}
	}
}

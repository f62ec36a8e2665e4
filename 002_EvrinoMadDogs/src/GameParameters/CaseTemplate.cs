using System.Linq;
namespace Evrino.MadDogs.GameParameters
{
	[System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class CaseTemplate : global::Evrino.MadDogs.GameParameters.Document, global::System.IEquatable<CaseTemplate>, global::System.IComparable, global::System.IComparable<CaseTemplate>
	{
		private readonly int hashCode;
		
		private readonly string _id;
		
		private readonly global::Evrino.MadDogs.GameParameters.ItemTemplate _item;
		
		private readonly global::Evrino.MadDogs.GameParameters.CaseKind _kind;
		
		private readonly global::System.TimeSpan _timeToOpen;
		
		private readonly global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> _dropSlotsLevel1;
		
		private readonly global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> _dropSlotsLevel2;
		
		private readonly global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> _dropSlotsLevel3;
		
		private readonly global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> _dropSlotsLevel4;
		
		private readonly global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> _dropSlotsLevel5;
		
		private readonly global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> _dropSlotsLevel6;
		
		private readonly global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> _dropSlotsLevel7;
		
		private readonly global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> _dropSlotsLevel8;
		
		private readonly global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> _dropSlotsLevel9;
		
		private readonly global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> _dropSlotsLevel10;
		
		private readonly bool _isOpen;
		
		public string Id { get { return _id; } }
		
		public global::Evrino.MadDogs.GameParameters.ItemTemplate Item { get { return _item; } }
		
		public global::Evrino.MadDogs.GameParameters.CaseKind Kind { get { return _kind; } }
		
		public global::System.TimeSpan TimeToOpen { get { return _timeToOpen; } }
		
		public global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> DropSlotsLevel1 { get { return _dropSlotsLevel1; } }
		
		public global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> DropSlotsLevel2 { get { return _dropSlotsLevel2; } }
		
		public global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> DropSlotsLevel3 { get { return _dropSlotsLevel3; } }
		
		public global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> DropSlotsLevel4 { get { return _dropSlotsLevel4; } }
		
		public global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> DropSlotsLevel5 { get { return _dropSlotsLevel5; } }
		
		public global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> DropSlotsLevel6 { get { return _dropSlotsLevel6; } }
		
		public global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> DropSlotsLevel7 { get { return _dropSlotsLevel7; } }
		
		public global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> DropSlotsLevel8 { get { return _dropSlotsLevel8; } }
		
		public global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> DropSlotsLevel9 { get { return _dropSlotsLevel9; } }
		
		public global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> DropSlotsLevel10 { get { return _dropSlotsLevel10; } }
		
		public bool IsOpen { get { return _isOpen; } }
		
		/// <summary> Initializes a new instance of the <see cref="CaseTemplate"/> class. </summary>
		public CaseTemplate(string id, global::Evrino.MadDogs.GameParameters.ItemTemplate item, global::Evrino.MadDogs.GameParameters.CaseKind kind, global::System.TimeSpan timeToOpen, global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> dropSlotsLevel1, global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> dropSlotsLevel2, global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> dropSlotsLevel3, global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> dropSlotsLevel4, global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> dropSlotsLevel5, global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> dropSlotsLevel6, global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> dropSlotsLevel7, global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> dropSlotsLevel8, global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> dropSlotsLevel9, global::Evrino.MadDogs.GameParameters.ReadOnlyList<global::Evrino.MadDogs.GameParameters.CaseDropSlot> dropSlotsLevel10, bool isOpen)
		{
			this._id = id;
			this._item = item;
			this._kind = kind;
			this._timeToOpen = timeToOpen;
			this._dropSlotsLevel1 = dropSlotsLevel1;
			Document.EmptyIfNull(ref this._dropSlotsLevel1);
			this._dropSlotsLevel2 = dropSlotsLevel2;
			Document.EmptyIfNull(ref this._dropSlotsLevel2);
			this._dropSlotsLevel3 = dropSlotsLevel3;
			Document.EmptyIfNull(ref this._dropSlotsLevel3);
			this._dropSlotsLevel4 = dropSlotsLevel4;
			Document.EmptyIfNull(ref this._dropSlotsLevel4);
			this._dropSlotsLevel5 = dropSlotsLevel5;
			Document.EmptyIfNull(ref this._dropSlotsLevel5);
			this._dropSlotsLevel6 = dropSlotsLevel6;
			Document.EmptyIfNull(ref this._dropSlotsLevel6);
			this._dropSlotsLevel7 = dropSlotsLevel7;
			Document.EmptyIfNull(ref this._dropSlotsLevel7);
			this._dropSlotsLevel8 = dropSlotsLevel8;
			Document.EmptyIfNull(ref this._dropSlotsLevel8);
			this._dropSlotsLevel9 = dropSlotsLevel9;
			Document.EmptyIfNull(ref this._dropSlotsLevel9);
			this._dropSlotsLevel10 = dropSlotsLevel10;
			Document.EmptyIfNull(ref this._dropSlotsLevel10);
			this._isOpen = isOpen;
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
			
			if (this._item != null)
			{
				this._item.Apply(visitor);
			}
			for (int i = 0; i < this._dropSlotsLevel1.Count; i++)
			{
				this._dropSlotsLevel1[i].Apply(visitor);
			}
			for (int i = 0; i < this._dropSlotsLevel2.Count; i++)
			{
				this._dropSlotsLevel2[i].Apply(visitor);
			}
			for (int i = 0; i < this._dropSlotsLevel3.Count; i++)
			{
				this._dropSlotsLevel3[i].Apply(visitor);
			}
			for (int i = 0; i < this._dropSlotsLevel4.Count; i++)
			{
				this._dropSlotsLevel4[i].Apply(visitor);
			}
			for (int i = 0; i < this._dropSlotsLevel5.Count; i++)
			{
				this._dropSlotsLevel5[i].Apply(visitor);
			}
			for (int i = 0; i < this._dropSlotsLevel6.Count; i++)
			{
				this._dropSlotsLevel6[i].Apply(visitor);
			}
			for (int i = 0; i < this._dropSlotsLevel7.Count; i++)
			{
				this._dropSlotsLevel7[i].Apply(visitor);
			}
			for (int i = 0; i < this._dropSlotsLevel8.Count; i++)
			{
				this._dropSlotsLevel8[i].Apply(visitor);
			}
			for (int i = 0; i < this._dropSlotsLevel9.Count; i++)
			{
				this._dropSlotsLevel9[i].Apply(visitor);
			}
			for (int i = 0; i < this._dropSlotsLevel10.Count; i++)
			{
				this._dropSlotsLevel10[i].Apply(visitor);
			}
		}
		
		/// <summary>Determines whether the specified <see cref="CaseTemplate" /> is equal to this instance.</summary>
		/// <param name="other">The <see cref="CaseTemplate" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public bool Equals(CaseTemplate other)
		{
			return this.Equals((object)other);
		}
		
		/// <summary>Determines whether the specified <see cref="object" /> is equal to this instance.</summary>
		/// <param name="value">The <see cref="object" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object value)
		{
			
			if (!(value is CaseTemplate)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			
			var other = (CaseTemplate)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._item, other._item)
				&& Document.AreEquals(this._kind, other._kind)
				&& Document.AreEquals(this._timeToOpen, other._timeToOpen)
				&& Document.AreEquals(this._dropSlotsLevel1, other._dropSlotsLevel1)
				&& Document.AreEquals(this._dropSlotsLevel2, other._dropSlotsLevel2)
				&& Document.AreEquals(this._dropSlotsLevel3, other._dropSlotsLevel3)
				&& Document.AreEquals(this._dropSlotsLevel4, other._dropSlotsLevel4)
				&& Document.AreEquals(this._dropSlotsLevel5, other._dropSlotsLevel5)
				&& Document.AreEquals(this._dropSlotsLevel6, other._dropSlotsLevel6)
				&& Document.AreEquals(this._dropSlotsLevel7, other._dropSlotsLevel7)
				&& Document.AreEquals(this._dropSlotsLevel8, other._dropSlotsLevel8)
				&& Document.AreEquals(this._dropSlotsLevel9, other._dropSlotsLevel9)
				&& Document.AreEquals(this._dropSlotsLevel10, other._dropSlotsLevel10)
				&& Document.AreEquals(this._isOpen, other._isOpen);
		}
		
		/// <summary>Returns a hash code for this instance.</summary>
		/// <returns> A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
		public override int GetHashCode()
		{
			return this.hashCode;
		}
		
		int System.IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj as CaseTemplate);
		}
		
		public int CompareTo(CaseTemplate other)
		{
			if (other == null) return 1;
			return string.Compare(this.Id, other.Id, global::System.StringComparison.Ordinal);
		}
		
		public static bool operator ==( CaseTemplate value1, CaseTemplate value2)
		{
			return object.Equals(value1, value2);
		}
		
		public static bool operator !=( CaseTemplate value1,  CaseTemplate value2)
		{
			return !object.Equals(value1, value2);
		}
		
		private int ComputeHashCode()
		{
			return this.GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(_id)
				+ Document.GetHashCodeFor(_item)
				+ Document.GetHashCodeFor(_kind)
				+ Document.GetHashCodeFor(_timeToOpen)
				+ Document.GetHashCodeFor(_dropSlotsLevel1)
				+ Document.GetHashCodeFor(_dropSlotsLevel2)
				+ Document.GetHashCodeFor(_dropSlotsLevel3)
				+ Document.GetHashCodeFor(_dropSlotsLevel4)
				+ Document.GetHashCodeFor(_dropSlotsLevel5)
				+ Document.GetHashCodeFor(_dropSlotsLevel6)
				+ Document.GetHashCodeFor(_dropSlotsLevel7)
				+ Document.GetHashCodeFor(_dropSlotsLevel8)
				+ Document.GetHashCodeFor(_dropSlotsLevel9)
				+ Document.GetHashCodeFor(_dropSlotsLevel10)
				+ Document.GetHashCodeFor(_isOpen);
		}
		
		/// <summary>Returns a <see cref="string" /> that represents this instance.</summary>
		/// <returns>A <see cref="string" /> that represents this instance.</returns>
		public override string ToString()
		{
			var toStringBuilder = new global::System.Text.StringBuilder();
			
			toStringBuilder.Append("Id: ").Append(this._id).Append(", ");
			toStringBuilder.Append("Item: ").Append(this._item).Append(", ");
			toStringBuilder.Append("Kind: ").Append(this._kind).Append(", ");
			toStringBuilder.Append("Time To Open: ").Append(this._timeToOpen).Append(", ");
			toStringBuilder.Append("Drop Slots Level 1: ").Append(this._dropSlotsLevel1).Append(", ");
			toStringBuilder.Append("Drop Slots Level 2: ").Append(this._dropSlotsLevel2).Append(", ");
			toStringBuilder.Append("Drop Slots Level 3: ").Append(this._dropSlotsLevel3).Append(", ");
			toStringBuilder.Append("Drop Slots Level 4: ").Append(this._dropSlotsLevel4).Append(", ");
			toStringBuilder.Append("Drop Slots Level 5: ").Append(this._dropSlotsLevel5).Append(", ");
			toStringBuilder.Append("Drop Slots Level 6: ").Append(this._dropSlotsLevel6).Append(", ");
			toStringBuilder.Append("Drop Slots Level 7: ").Append(this._dropSlotsLevel7).Append(", ");
			toStringBuilder.Append("Drop Slots Level 8: ").Append(this._dropSlotsLevel8).Append(", ");
			toStringBuilder.Append("Drop Slots Level 9: ").Append(this._dropSlotsLevel9).Append(", ");
			toStringBuilder.Append("Drop Slots Level 10: ").Append(this._dropSlotsLevel10).Append(", ");
			toStringBuilder.Append("Is Open?: ").Append(this._isOpen).Append(", ");
			
			if (toStringBuilder.Length > 2) toStringBuilder.Length -= 2;
			return toStringBuilder.ToString();
		}
	}
}

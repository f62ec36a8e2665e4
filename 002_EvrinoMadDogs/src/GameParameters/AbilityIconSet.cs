using System.Linq;
namespace Evrino.MadDogs.GameParameters
{
	[System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class AbilityIconSet : global::Evrino.MadDogs.GameParameters.Document, global::System.IEquatable<AbilityIconSet>, global::System.IComparable, global::System.IComparable<AbilityIconSet>
	{
		private readonly int hashCode;
		
		private readonly string _id;
		
		private readonly global::Evrino.MadDogs.GameParameters.Icon _big;
		
		public string Id { get { return _id; } }
		
		public global::Evrino.MadDogs.GameParameters.Icon Big { get { return _big; } }
		
		/// <summary> Initializes a new instance of the <see cref="AbilityIconSet"/> class. </summary>
		public AbilityIconSet(string id, global::Evrino.MadDogs.GameParameters.Icon big)
		{
			this._id = id;
			this._big = big;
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
			
			if (this._big != null)
			{
				this._big.Apply(visitor);
			}
		}
		
		/// <summary>Determines whether the specified <see cref="AbilityIconSet" /> is equal to this instance.</summary>
		/// <param name="other">The <see cref="AbilityIconSet" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public bool Equals(AbilityIconSet other)
		{
			return this.Equals((object)other);
		}
		
		/// <summary>Determines whether the specified <see cref="object" /> is equal to this instance.</summary>
		/// <param name="value">The <see cref="object" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object value)
		{
			
			if (!(value is AbilityIconSet)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			
			var other = (AbilityIconSet)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._big, other._big);
		}
		
		/// <summary>Returns a hash code for this instance.</summary>
		/// <returns> A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
		public override int GetHashCode()
		{
			return this.hashCode;
		}
		
		int System.IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj as AbilityIconSet);
		}
		
		public int CompareTo(AbilityIconSet other)
		{
			if (other == null) return 1;
			return string.Compare(this.Id, other.Id, global::System.StringComparison.Ordinal);
		}
		
		public static bool operator ==( AbilityIconSet value1, AbilityIconSet value2)
		{
			return object.Equals(value1, value2);
		}
		
		public static bool operator !=( AbilityIconSet value1,  AbilityIconSet value2)
		{
			return !object.Equals(value1, value2);
		}
		
		private int ComputeHashCode()
		{
			return this.GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(_id)
				+ Document.GetHashCodeFor(_big);
		}
		
		/// <summary>Returns a <see cref="string" /> that represents this instance.</summary>
		/// <returns>A <see cref="string" /> that represents this instance.</returns>
		public override string ToString()
		{
			var toStringBuilder = new global::System.Text.StringBuilder();
			
			toStringBuilder.Append("Id: ").Append(this._id).Append(", ");
			toStringBuilder.Append("Big: ").Append(this._big).Append(", ");
			
			if (toStringBuilder.Length > 2) toStringBuilder.Length -= 2;
			return toStringBuilder.ToString();
		}
	}
}

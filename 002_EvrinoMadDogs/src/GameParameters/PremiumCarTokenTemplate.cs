namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.CodeDom.Compiler;
	using System.Text;
	
	/// <summary>
	/// Represents a PremiumCarTokenTemplate.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class PremiumCarTokenTemplate : Document, IEquatable<PremiumCarTokenTemplate>, IComparable, IComparable<PremiumCarTokenTemplate>
	{
		private readonly int hashCode;
	
		private readonly int _id;
		private readonly DocumentReference<CarTemplate> _car;
		private readonly ItemTemplate _token;
	
		/// <summary>
		/// Gets id.
		/// </summary>
		public int Id { get { return this._id; } }
		/// <summary>
		/// Gets car.
		/// </summary>
		public CarTemplate Car { get { return this._car != null ? this._car.Value : null; } }
		/// <summary>
		/// Gets token.
		/// </summary>
		public ItemTemplate Token { get { return this._token; } }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PremiumCarTokenTemplate"/> class. 
		/// </summary>
		public PremiumCarTokenTemplate(int id, DocumentReference<CarTemplate> car, ItemTemplate token)
		{
			this._id = id;
			this._car = car;
			this._token = token;
	
			this.hashCode = this.ComputeHashCode();
		}
	
		/// <summary>
		/// Initializes this instance. Converts all internal string identifiers into actual references or arrays of references.
		/// </summary>
		/// <param name="gameData">An instance of <see cref="GameData"/> configuration.</param>
		/// <param name="languageId">The language identifier, like en.</param>
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null)
				throw new ArgumentNullException("gameData");
			if (languageId == null)
				throw new ArgumentNullException("languageId");
	
			this.SetLanguage(languageId);
	
			{
				var car = this._car;
				if (car != null)
				{
					car.Resolve(gameData.FindDocument);
				}
			}
		}
	
		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null)
				throw new ArgumentNullException("languageId");
	
		}
	
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");
	
			visitor.Visit(this);
			if (this._token != null)
			{
				this._token.Apply(visitor);
			}
		}
	
		/// <summary>
		/// Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="other">The object to compare with this instance.</param>
		/// <returns><see langword="true"/> if the specified object is equal to this instance; otherwise, <see langword="false"/>.</returns>
		public Boolean Equals(PremiumCarTokenTemplate other)
		{
			return this.Equals((Object)other);
		}
	
		/// <summary>
		/// Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="value">The object to compare with this instance.</param>
		/// <returns><see langword="true"/> if the specified object is equal to this instance; otherwise, <see langword="false"/>.</returns>
		public override Boolean Equals(Object value)
		{
			if (!(value is PremiumCarTokenTemplate))
				return false;
			else if ((Object)this == value)
				return true;
			else if (value == null)
				return false;
			else
			{
				var other = (PremiumCarTokenTemplate)value;
	
				return
					(this.GetHashCode() == other.GetHashCode()) &&
					AreEquals(this._id, other._id) &&
					AreEquals(this._car, other._car) &&
					AreEquals(this._token, other._token);
			}
		}
		
		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode()
		{
			return this.hashCode;
		}
	
		int IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as PremiumCarTokenTemplate);
		}
	
		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <param name="other">An object to compare with this instance.</param>
		/// <returns>A value that indicates the relative order of the objects being compared. The return value has these meanings:  Value
		/// 	Meaning
		/// 	Less than zero
		/// 	This instance precedes other in the sort order.
		/// 	Zero
		/// 	This instance occurs in the same position in the sort order as other.
		/// 	Greater than zero
		/// 	This instance follows other in the sort order. 
		/// </returns>
		/// <seealso cref="IComparable.CompareTo"/>
		public int CompareTo(PremiumCarTokenTemplate other)
		{
			if (other == null)
				return 1;
	
			return this.Id.CompareTo(other.Id);
		}
	
		/// <summary>
		/// Determines whether the specified document instances are considered equal.
		/// </summary>
		/// <param name="value1">The first document to compare.</param>
		/// <param name="value2">The second document to compare.</param>
		/// <returns><see langword="true"/> if the specified objects are considered equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator ==(PremiumCarTokenTemplate value1, PremiumCarTokenTemplate value2)
		{
			return Object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Determines whether the specified document instances are not considered equal.
		/// </summary>
		/// <param name="value1">The first document to compare.</param>
		/// <param name="value2">The second document to compare.</param>
		/// <returns><see langword="true"/> if the specified objects are not considered equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator !=(PremiumCarTokenTemplate value1, PremiumCarTokenTemplate value2)
		{
			return !Object.Equals(value1, value2);
		}
	
		private int ComputeHashCode()
		{
			return base.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._car) +
				GetHashCodeFor(this._token);
		}
	
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			var sb = new StringBuilder();
			
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Car: ").Append(this._car).Append(", ");
			sb.Append("Token: ").Append(this._token).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
	
			return sb.ToString();
		}
	}
}

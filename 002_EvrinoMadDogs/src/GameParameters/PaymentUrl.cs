namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.CodeDom.Compiler;
	using System.Text;
	
	/// <summary>
	/// Represents a PaymentUrl.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class PaymentUrl : Document, IEquatable<PaymentUrl>, IComparable, IComparable<PaymentUrl>
	{
		private readonly int hashCode;
	
		private readonly string _id;
		private readonly string _url;
		private readonly string _oneClickUrl;
		private readonly PaymentMethod _paymentMethod;
	
		/// <summary>
		/// Gets id.
		/// </summary>
		public string Id { get { return this._id; } }
		/// <summary>
		/// Gets url.
		/// </summary>
		public string Url { get { return this._url; } }
		/// <summary>
		/// Gets oneClickUrl.
		/// </summary>
		public string OneClickUrl { get { return this._oneClickUrl; } }
		/// <summary>
		/// Gets paymentMethod.
		/// </summary>
		public PaymentMethod PaymentMethod { get { return this._paymentMethod; } }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PaymentUrl"/> class. 
		/// </summary>
		public PaymentUrl(string id, string url, string oneClickUrl, PaymentMethod paymentMethod)
		{
			this._id = id;
			this._url = url;
			this._oneClickUrl = oneClickUrl;
			this._paymentMethod = paymentMethod;
	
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
		}
	
		/// <summary>
		/// Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="other">The object to compare with this instance.</param>
		/// <returns><see langword="true"/> if the specified object is equal to this instance; otherwise, <see langword="false"/>.</returns>
		public Boolean Equals(PaymentUrl other)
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
			if (!(value is PaymentUrl))
				return false;
			else if ((Object)this == value)
				return true;
			else if (value == null)
				return false;
			else
			{
				var other = (PaymentUrl)value;
	
				return
					(this.GetHashCode() == other.GetHashCode()) &&
					AreEquals(this._id, other._id) &&
					AreEquals(this._url, other._url) &&
					AreEquals(this._oneClickUrl, other._oneClickUrl) &&
					AreEquals(this._paymentMethod, other._paymentMethod);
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
			return this.CompareTo(obj as PaymentUrl);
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
		public int CompareTo(PaymentUrl other)
		{
			if (other == null)
				return 1;
	
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
	
		/// <summary>
		/// Determines whether the specified document instances are considered equal.
		/// </summary>
		/// <param name="value1">The first document to compare.</param>
		/// <param name="value2">The second document to compare.</param>
		/// <returns><see langword="true"/> if the specified objects are considered equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator ==(PaymentUrl value1, PaymentUrl value2)
		{
			return Object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Determines whether the specified document instances are not considered equal.
		/// </summary>
		/// <param name="value1">The first document to compare.</param>
		/// <param name="value2">The second document to compare.</param>
		/// <returns><see langword="true"/> if the specified objects are not considered equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator !=(PaymentUrl value1, PaymentUrl value2)
		{
			return !Object.Equals(value1, value2);
		}
	
		private int ComputeHashCode()
		{
			return base.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._url) +
				GetHashCodeFor(this._oneClickUrl) +
				GetHashCodeFor(this._paymentMethod);
		}
	
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			var sb = new StringBuilder();
			
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Url: ").Append(this._url).Append(", ");
			sb.Append("One Click Url: ").Append(this._oneClickUrl).Append(", ");
			sb.Append("Payment Method: ").Append(this._paymentMethod).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
	
			return sb.ToString();
		}
	}
}

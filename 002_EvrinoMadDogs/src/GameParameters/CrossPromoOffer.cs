namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.CodeDom.Compiler;
	using System.Text;
	
	/// <summary>
	/// Represents a CrossPromoOffer.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class CrossPromoOffer : Document, IEquatable<CrossPromoOffer>, IComparable, IComparable<CrossPromoOffer>
	{
		private readonly int hashCode;
	
		private readonly string _id;
		private readonly string _externalCrossPromoId;
		private readonly string _url;
		private readonly string _accountParamName;
		private readonly string _crossPromoParamName;
		private readonly string _additionalQueryString;
		private readonly ReadOnlyList<ItemWithQuantity> _reward;
		private readonly SpecialOffer _offer;
		private readonly LocalizedString _uiTitle;
		private readonly LocalizedString _uiDescription;
	
		/// <summary>
		/// Gets id.
		/// </summary>
		public string Id { get { return this._id; } }
		/// <summary>
		/// Gets externalCrossPromoId.
		/// </summary>
		public string ExternalCrossPromoId { get { return this._externalCrossPromoId; } }
		/// <summary>
		/// Gets url.
		/// </summary>
		public string Url { get { return this._url; } }
		/// <summary>
		/// Gets accountParamName.
		/// </summary>
		public string AccountParamName { get { return this._accountParamName; } }
		/// <summary>
		/// Gets crossPromoParamName.
		/// </summary>
		public string CrossPromoParamName { get { return this._crossPromoParamName; } }
		/// <summary>
		/// Gets additionalQueryString.
		/// </summary>
		public string AdditionalQueryString { get { return this._additionalQueryString; } }
		/// <summary>
		/// Gets reward.
		/// </summary>
		public ReadOnlyList<ItemWithQuantity> Reward { get { return this._reward; } }
		/// <summary>
		/// Gets offer.
		/// </summary>
		public SpecialOffer Offer { get { return this._offer; } }
		/// <summary>
		/// Gets uiTitle.
		/// </summary>
		public string UiTitle { get { return this._uiTitle != null ? this._uiTitle.Value : null; } }
		/// <summary>
		/// Gets uiDescription.
		/// </summary>
		public string UiDescription { get { return this._uiDescription != null ? this._uiDescription.Value : null; } }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CrossPromoOffer"/> class. 
		/// </summary>
		public CrossPromoOffer(string id, string externalCrossPromoId, string url, string accountParamName, string crossPromoParamName, string additionalQueryString, ReadOnlyList<ItemWithQuantity> reward, SpecialOffer offer, LocalizedString uiTitle, LocalizedString uiDescription)
		{
			this._id = id;
			this._externalCrossPromoId = externalCrossPromoId;
			this._url = url;
			this._accountParamName = accountParamName;
			this._crossPromoParamName = crossPromoParamName;
			this._additionalQueryString = additionalQueryString;
			this._reward = reward;
			EmptyIfNull(ref this._reward);
			this._offer = offer;
			this._uiTitle = uiTitle;
			this._uiDescription = uiDescription;
	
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
	
			if (this._uiTitle != null) this._uiTitle.SetLanguage(languageId);
			if (this._uiDescription != null) this._uiDescription.SetLanguage(languageId);
		}
	
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");
	
			visitor.Visit(this);
			for (int i = 0; i < this._reward.Count; i++)
			{
				this._reward[i].Apply(visitor);
			}
			if (this._offer != null)
			{
				this._offer.Apply(visitor);
			}
		}
	
		/// <summary>
		/// Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="other">The object to compare with this instance.</param>
		/// <returns><see langword="true"/> if the specified object is equal to this instance; otherwise, <see langword="false"/>.</returns>
		public Boolean Equals(CrossPromoOffer other)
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
			if (!(value is CrossPromoOffer))
				return false;
			else if ((Object)this == value)
				return true;
			else if (value == null)
				return false;
			else
			{
				var other = (CrossPromoOffer)value;
	
				return
					(this.GetHashCode() == other.GetHashCode()) &&
					AreEquals(this._id, other._id) &&
					AreEquals(this._externalCrossPromoId, other._externalCrossPromoId) &&
					AreEquals(this._url, other._url) &&
					AreEquals(this._accountParamName, other._accountParamName) &&
					AreEquals(this._crossPromoParamName, other._crossPromoParamName) &&
					AreEquals(this._additionalQueryString, other._additionalQueryString) &&
					AreEquals(this._reward, other._reward) &&
					AreEquals(this._offer, other._offer) &&
					AreEquals(this._uiTitle, other._uiTitle) &&
					AreEquals(this._uiDescription, other._uiDescription);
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
			return this.CompareTo(obj as CrossPromoOffer);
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
		public int CompareTo(CrossPromoOffer other)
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
		public static bool operator ==(CrossPromoOffer value1, CrossPromoOffer value2)
		{
			return Object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Determines whether the specified document instances are not considered equal.
		/// </summary>
		/// <param name="value1">The first document to compare.</param>
		/// <param name="value2">The second document to compare.</param>
		/// <returns><see langword="true"/> if the specified objects are not considered equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator !=(CrossPromoOffer value1, CrossPromoOffer value2)
		{
			return !Object.Equals(value1, value2);
		}
	
		private int ComputeHashCode()
		{
			return base.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._externalCrossPromoId) +
				GetHashCodeFor(this._url) +
				GetHashCodeFor(this._accountParamName) +
				GetHashCodeFor(this._crossPromoParamName) +
				GetHashCodeFor(this._additionalQueryString) +
				GetHashCodeFor(this._reward) +
				GetHashCodeFor(this._offer) +
				GetHashCodeFor(this._uiTitle) +
				GetHashCodeFor(this._uiDescription);
		}
	
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			var sb = new StringBuilder();
			
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("External Cross Promo Id: ").Append(this._externalCrossPromoId).Append(", ");
			sb.Append("Url: ").Append(this._url).Append(", ");
			sb.Append("Account Param Name: ").Append(this._accountParamName).Append(", ");
			sb.Append("Cross Promo Param Name: ").Append(this._crossPromoParamName).Append(", ");
			sb.Append("Additional Query String: ").Append(this._additionalQueryString).Append(", ");
			sb.Append("Reward: ").Append(this._reward).Append(", ");
			sb.Append("Offer: ").Append(this._offer).Append(", ");
			sb.Append("Ui Title: ").Append((string)this._uiTitle).Append(", ");
			sb.Append("Ui Description: ").Append((string)this._uiDescription).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
	
			return sb.ToString();
		}
	}
}

namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// Defines the <see cref="CaseSettings" /> class.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class CaseSettings : Document, IEquatable<CaseSettings>, IComparable, IComparable<CaseSettings>
	{
		private readonly int hashCode;
		private readonly Int32 _id;
		private readonly ItemWithQuantity _starCaseCost;
		private readonly DocumentReference<CaseTemplate/*CaseTemplate*/> _starCase;
		private readonly Int32 _caseStorageCapacity;
		private readonly Int32 _premiumAdditionalCaseStorageCapacity;
		private readonly TimeSpan _starCaseUpdatePeriod;
		
		/// <summary>
		/// Gets the value of the Id property.
		/// </summary>
		public Int32 Id { get { return _id; } }
		
		/// <summary>
		/// Gets the value of the Star Case Cost property.
		/// </summary>
		public ItemWithQuantity StarCaseCost { get { return _starCaseCost; } }
		
		/// <summary>
		/// Gets the value of the Star Case property.
		/// </summary>
		public CaseTemplate/*CaseTemplate*/ StarCase { get { return _starCase != null ? _starCase.Value : null; } }
		
		/// <summary>
		/// Gets the value of the Case Storage Capacity property.
		/// </summary>
		public Int32 CaseStorageCapacity { get { return _caseStorageCapacity; } }
		
		/// <summary>
		/// Gets the value of the Premium Additional Case Storage Capacity property.
		/// </summary>
		public Int32 PremiumAdditionalCaseStorageCapacity { get { return _premiumAdditionalCaseStorageCapacity; } }
		
		/// <summary>
		/// Gets the value of the Star Case Update Period property.
		/// </summary>
		public TimeSpan StarCaseUpdatePeriod { get { return _starCaseUpdatePeriod; } }
		
		/// <summary>
		/// Defines the <see cref="Evrino.MadDogs.GameParameters.CaseSettings" />.
		/// </summary>
		/// <param name="id">The id<see cref="Int32" />.</param>
		/// <param name="starCaseCost">The starCaseCost<see cref="ItemWithQuantity" />.</param>
		/// <param name="starCase">The starCase<see cref="DocumentReference{CaseTemplate/*CaseTemplate*/}" />.</param>
		/// <param name="caseStorageCapacity">The caseStorageCapacity<see cref="Int32" />.</param>
		/// <param name="premiumAdditionalCaseStorageCapacity">The premiumAdditionalCaseStorageCapacity<see cref="Int32" />.</param>
		/// <param name="starCaseUpdatePeriod">The starCaseUpdatePeriod<see cref="TimeSpan" />.</param>
		public CaseSettings(Int32 id, ItemWithQuantity starCaseCost, DocumentReference<CaseTemplate/*CaseTemplate*/> starCase, Int32 caseStorageCapacity, Int32 premiumAdditionalCaseStorageCapacity, TimeSpan starCaseUpdatePeriod)
		{
			this._id = id;
			this._starCaseCost = starCaseCost;
			this._starCase = starCase;
			this._caseStorageCapacity = caseStorageCapacity;
			this._premiumAdditionalCaseStorageCapacity = premiumAdditionalCaseStorageCapacity;
			this._starCaseUpdatePeriod = starCaseUpdatePeriod;
			
			hashCode = ComputeHashCode();
		}
		
		#region Object overrides
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="bool" />.</returns>
		public bool Equals(CaseSettings other)
		{
			return this.Equals((object)other);
		}
		
		/// <summary>
		/// Defines the <see cref="value" />.
		/// </summary>
		/// <returns>The <see cref="bool" />.</returns>
		public override bool Equals(object value)
		{
			if (!(value is CaseSettings)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			
			var other = (CaseSettings)value;
			return GetHashCode() == other.GetHashCode() && 
				Document.AreEquals(_id, other._id) && 
				Document.AreEquals(_starCaseCost, other._starCaseCost) && 
				Document.AreEquals(_starCase, other._starCase) && 
				Document.AreEquals(_caseStorageCapacity, other._caseStorageCapacity) && 
				Document.AreEquals(_premiumAdditionalCaseStorageCapacity, other._premiumAdditionalCaseStorageCapacity) && 
				Document.AreEquals(_starCaseUpdatePeriod, other._starCaseUpdatePeriod);
		}
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="int" />.</returns>
		public override int GetHashCode()
		{
			return hashCode;
		}

		int IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj as CaseSettings);
		}

		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="int" />.</returns>
		public int CompareTo(CaseSettings other)
		{
			if (other == null) return 1; // go below null
			return this.Id.CompareTo(other.Id);
		}
		
		/// <summary>
		/// Defines the <see cref="value1" />.
		/// </summary>
		/// <param name="value1">The value1<see cref="CaseSettings" />.</param>
		/// <param name="value2">The value2<see cref="CaseSettings" />.</param>
		/// <returns>The <see cref="bool" />.</returns>
		public static bool operator ==(CaseSettings value1, CaseSettings value2)
		{
			return Object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Defines the <see cref="value1" />.
		/// </summary>
		/// <param name="value1">The value1<see cref="CaseSettings" />.</param>
		/// <param name="value2">The value2<see cref="CaseSettings" />.</param>
		/// <returns>The <see cref="bool" />.</returns>
		public static bool operator !=(CaseSettings value1, CaseSettings value2)
		{
			return !Object.Equals(value1, value2);
		}

		private int ComputeHashCode()
		{
			return GetType().Name.GetHashCode() + 
				Document.GetHashCodeFor(_id) + 
				Document.GetHashCodeFor(_starCaseCost) + 
				Document.GetHashCodeFor(_starCase) + 
				Document.GetHashCodeFor(_caseStorageCapacity) + 
				Document.GetHashCodeFor(_premiumAdditionalCaseStorageCapacity) + 
				Document.GetHashCodeFor(_starCaseUpdatePeriod);
		}
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="string" />.</returns>
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder()
				.Append("Id: ").Append(_id).Append(", ")
				.Append("Star Case Cost: ").Append(_starCaseCost).Append(", ")
				.Append("Star Case: ").Append(_starCase).Append(", ")
				.Append("Case Storage Capacity: ").Append(_caseStorageCapacity).Append(", ")
				.Append("Premium Additional Case Storage Capacity: ").Append(_premiumAdditionalCaseStorageCapacity).Append(", ")
				.Append("Star Case Update Period: ").Append(_starCaseUpdatePeriod).Append(", ");
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
		#endregion
		
		#region Rest of the code
		
		protected internal override void Init(GameData gameData, String languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			
			SetLanguage(languageId);

			if (_starCase != null)
			{
				_starCase.Resolve(gameData.FindDocument);
			}
		}
		
		protected internal override void SetLanguage(String languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");

		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");

			visitor.Visit(this);

			if (_starCaseCost != null)
			{
				_starCaseCost.Apply(visitor);
			}
		}
		#endregion
	}
}

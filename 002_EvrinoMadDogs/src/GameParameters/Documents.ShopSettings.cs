using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.CodeDom.Compiler;
using GameDevWare.Dynamic.Expressions;

using TimeSpan = System.TimeSpan;

namespace Evrino.MadDogs.GameParameters
{
[GeneratedCode("devenv.exe","0.0.0.0")]
public sealed class ShopSettings : Document, IEquatable<ShopSettings>, IComparable, IComparable<ShopSettings>
{	
	private readonly int hashCode;
	private readonly int _id;
	private readonly TimeSpan _timeUpdateCyclicalRewards;
	private readonly ShopSettingsPlaycardDuplicateDropChanceFormulaExpression _playcardDuplicateDropChanceFormula;
	private readonly string _commonRarityUiColor;
	private readonly string _unCommonRarityUiColor;
	private readonly string _rareRarityUiColor;
	private readonly ReadOnlyList<DocumentReference<PaymentType> > _paymentOrder;
	private ReadOnlyList<PaymentType> _paymentOrder_Dereferenced;
	private readonly string _segpayTestPackage;
	private readonly string _segpayRealPackage;
	private readonly ItemWithQuantity _playcardShopRefreshCost;
	private readonly ItemWithQuantity _weaponShopRefreshCost;
	private readonly ItemWithQuantity _carShopRefreshCost;
	private readonly ItemWithQuantity _talentShopRefreshCost;
	private readonly int _freeUtilityItemQuantity;
	private readonly TimeSpan _freeUtilityItemUpdatePeriod;
	private readonly ShopSettingsItemSellingFormulaExpression _itemSellingFormula;
	
	#region Properties
	
	public int Id
	{
		get
		{
			return this._id;
		}
	}
	public TimeSpan TimeUpdateCyclicalRewards
	{
		get
		{
			return this._timeUpdateCyclicalRewards;
		}
	}
	public ShopSettingsPlaycardDuplicateDropChanceFormulaExpression PlaycardDuplicateDropChanceFormula
	{
		get
		{
			return this._playcardDuplicateDropChanceFormula;
		}
	}
	public string CommonRarityUiColor
	{
		get
		{
			return this._commonRarityUiColor;
		}
	}
	public string UnCommonRarityUiColor
	{
		get
		{
			return this._unCommonRarityUiColor;
		}
	}
	public string RareRarityUiColor
	{
		get
		{
			return this._rareRarityUiColor;
		}
	}
	public ReadOnlyList<PaymentType> PaymentOrder
	{
		get
		{
			return DereferenceCollection(this._paymentOrder, ref this._paymentOrder_Dereferenced);
		}
	}
	public string SegpayTestPackage
	{
		get
		{
			return this._segpayTestPackage;
		}
	}
	public string SegpayRealPackage
	{
		get
		{
			return this._segpayRealPackage;
		}
	}
	public ItemWithQuantity PlaycardShopRefreshCost { get { return this._playcardShopRefreshCost; } }
	public ItemWithQuantity WeaponShopRefreshCost { get { return this._weaponShopRefreshCost; } }
	public ItemWithQuantity CarShopRefreshCost { get { return this._carShopRefreshCost; } }
	public ItemWithQuantity TalentShopRefreshCost { get { return this._talentShopRefreshCost; } }
	public int FreeUtilityItemQuantity { get { return this._freeUtilityItemQuantity; } }
	public TimeSpan FreeUtilityItemUpdatePeriod { get { return this._freeUtilityItemUpdatePeriod; } }
	/// <summary>
	/// The selling price of a count of a shop lot's item (shopLot, count → price).
	/// </summary>
	public ShopSettingsItemSellingFormulaExpression ItemSellingFormula { get { return this._itemSellingFormula; } }
	#endregion
	
	#region Constructors
	
	public ShopSettings(int id, TimeSpan timeUpdateCyclicalRewards, Dictionary<string, object> playcardDuplicateDropChanceFormula, string commonRarityUiColor, string unCommonRarityUiColor, string rareRarityUiColor, ReadOnlyList<DocumentReference<PaymentType> > paymentOrder, string segpayTestPackage, string segpayRealPackage, ItemWithQuantity playcardShopRefreshCost, ItemWithQuantity weaponShopRefreshCost, ItemWithQuantity carShopRefreshCost, ItemWithQuantity talentShopRefreshCost, int freeUtilityItemQuantity, TimeSpan freeUtilityItemUpdatePeriod, Dictionary<string, object> itemSellingFormula)
	{
		this._id = id;
		this._timeUpdateCyclicalRewards = timeUpdateCyclicalRewards;
		this._playcardDuplicateDropChanceFormula = CreateFormula(playcardDuplicateDropChanceFormula, n => new ShopSettingsPlaycardDuplicateDropChanceFormulaExpression(n), nameof(ShopSettings), nameof(PlaycardDuplicateDropChanceFormula), this._id);
		this._commonRarityUiColor = commonRarityUiColor;
		this._unCommonRarityUiColor = unCommonRarityUiColor;
		this._rareRarityUiColor = rareRarityUiColor;
		this._paymentOrder = paymentOrder;
		EmptyIfNull(ref this._paymentOrder);
		this._segpayTestPackage = segpayTestPackage;
		this._segpayRealPackage = segpayRealPackage;
		this._playcardShopRefreshCost = playcardShopRefreshCost;
		this._weaponShopRefreshCost = weaponShopRefreshCost;
		this._carShopRefreshCost = carShopRefreshCost;
		this._talentShopRefreshCost = talentShopRefreshCost;
		this._freeUtilityItemQuantity = freeUtilityItemQuantity;
		this._freeUtilityItemUpdatePeriod = freeUtilityItemUpdatePeriod;
		this._itemSellingFormula = CreateFormula(itemSellingFormula, n => new ShopSettingsItemSellingFormulaExpression(n, this), nameof(ShopSettings), nameof(ItemSellingFormula), this._id);
		this.hashCode = ComputeHashCode();
	}
	
	#endregion
	
	#region Methods
	
	protected internal override void Init(GameData gameData, string languageId)
	{
		if (gameData == null) throw new ArgumentNullException("gameData");
		if (languageId == null) throw new ArgumentNullException(nameof(languageId));
		this.SetLanguage(languageId);
		
		if (this._playcardDuplicateDropChanceFormula != null)
		{
			this._playcardDuplicateDropChanceFormula.Context.@this = this;
		}
		foreach(var paymentOrder in this._paymentOrder)
		{
			paymentOrder.Resolve(gameData.FindDocument);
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
		if (this._playcardShopRefreshCost != null) this._playcardShopRefreshCost.Apply(visitor);
		if (this._weaponShopRefreshCost != null) this._weaponShopRefreshCost.Apply(visitor);
		if (this._carShopRefreshCost != null) this._carShopRefreshCost.Apply(visitor);
		if (this._talentShopRefreshCost != null) this._talentShopRefreshCost.Apply(visitor);
	}
	
	public bool Equals(ShopSettings other)
	{
		return Equals((object)other);
	}
	public override bool Equals(object value)
	{
		if (value is ShopSettings == false) return false;
		if (object.ReferenceEquals(this, value)) return true;
		if (value == null) return false;
		var another = (ShopSettings)value;
		
		return  this.GetHashCode() == another.GetHashCode() && 
		AreEquals(this._id, another._id) && AreEquals(this._timeUpdateCyclicalRewards, another._timeUpdateCyclicalRewards) && AreEquals(this._playcardDuplicateDropChanceFormula, another._playcardDuplicateDropChanceFormula) && AreEquals(this._commonRarityUiColor, another._commonRarityUiColor) && AreEquals(this._unCommonRarityUiColor, another._unCommonRarityUiColor) && AreEquals(this._rareRarityUiColor, another._rareRarityUiColor) && AreEquals(this._paymentOrder, another._paymentOrder) && AreEquals(this._segpayTestPackage, another._segpayTestPackage) && AreEquals(this._segpayRealPackage, another._segpayRealPackage);
	}
	
	public override int GetHashCode()
	{
		return this.hashCode;
	}
	
	int IComparable.CompareTo(object obj)
	{
		return this.CompareTo(obj as ShopSettings);
	}
	
	public int CompareTo(ShopSettings other)
	{
		if (other == null) return 1;
		return this.Id.CompareTo(other.Id);
	}
	
	public static bool operator == (ShopSettings value1, ShopSettings value2)
	{
		return object.Equals(value1, value2);
	}
	
	public static bool operator != (ShopSettings value1, ShopSettings value2)
	{
		return !object.Equals(value1, value2);
	}
	
	private int ComputeHashCode()
	{
		return this.GetType().Name.GetHashCode()
		 + GetHashCodeFor(_id) + GetHashCodeFor(_timeUpdateCyclicalRewards) + GetHashCodeFor(_playcardDuplicateDropChanceFormula) + GetHashCodeFor(_commonRarityUiColor) + GetHashCodeFor(_unCommonRarityUiColor) + GetHashCodeFor(_rareRarityUiColor) + GetHashCodeFor(_paymentOrder) + GetHashCodeFor(_segpayTestPackage) + GetHashCodeFor(_segpayRealPackage);
	}

	public override string ToString()
	{
		var result = new StringBuilder();
		result.Append("Id: ").Append(this._id).Append(", ");
		result.Append("Time Update Cyclical Rewards: ").Append(this._timeUpdateCyclicalRewards).Append(", ");
		result.Append("Playcard's Duplicate Drop Chance Formula: ").Append(this._playcardDuplicateDropChanceFormula).Append(", ");
		result.Append("Common Rarity Ui Color: ").Append(this._commonRarityUiColor).Append(", ");
		result.Append("Un Common Rarity Ui Color: ").Append(this._unCommonRarityUiColor).Append(", ");
		result.Append("Rare Rarity Ui Color: ").Append(this._rareRarityUiColor).Append(", ");
		result.Append("Payment Order: ").Append(this._paymentOrder).Append(", ");
		result.Append("Segpay Test Package: ").Append(this._segpayTestPackage).Append(", ");
		result.Append("Segpay Real Package: ").Append(this._segpayRealPackage).Append(", ");
		if (result.Length > 2) result.Length -= 2;
		return result.ToString();
	}

	#endregion
}
}

namespace Evrino.MadDogs.GameParameters
{
  [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
  public sealed class FirstAidItem:
    Document,
    System.IEquatable<FirstAidItem>,
    System.IComparable,
    System.IComparable<FirstAidItem>
  {
    private const int PREMIUM_HP_VALUE = 1000000;

    private readonly int hashCode;
    private readonly string _id;
    private readonly ItemTemplate _item;
    private readonly int _hitPoints;
    private readonly bool _forSquad;

    public bool IsPremium => HitPoints >= PREMIUM_HP_VALUE;
    public string Id { get { return _id; } }
    public ItemTemplate Item { get { return _item; } }
    public int HitPoints { get { return _hitPoints; } }
    public bool ForSquad { get { return _forSquad; } }

    public FirstAidItem(string id, ItemTemplate item, int hitPoints, bool forSquad)
    {
      this._id = id;
      this._item = item;
      this._hitPoints = hitPoints;
      this._forSquad = forSquad;
      hashCode = ComputeHashCode();
    }

    protected internal override void Init(GameData gameData, string languageId)
    {
      if (gameData == null)
        throw new System.ArgumentNullException("gameData");
      if (languageId == null)
        throw new System.ArgumentNullException("languageId");
      SetLanguage(languageId);
    }

    protected internal override void SetLanguage(string languageId)
    {
      if (languageId == null)
        throw new System.ArgumentNullException("languageId");
    }

    protected internal override void Apply(GameData.Visitor visitor)
    {
      if (visitor == null)
        throw new System.ArgumentNullException("visitor");
      visitor.Visit(this);
      if (_item != null)
      {
        _item.Apply(visitor);
      }
    }

    public bool Equals(FirstAidItem other)
    {
      return Equals((object)other);
    }

    public override bool Equals(object value)
    {
      if (!(value is FirstAidItem))
      return false;
      if ((object)this == value)
      return true;
      if (value == null)
      return false;
      
      var that = (FirstAidItem)value;
      return
        this.GetHashCode() == that.GetHashCode() &&
        AreEquals<string>(this._id, that._id) &&
        AreEquals<ItemTemplate>(this._item, that._item) &&
        AreEquals<int>(this._hitPoints, that._hitPoints) &&
        AreEquals<bool>(this._forSquad, that._forSquad);
      
    }

    public override int GetHashCode()
    {
      return hashCode;
    }

    int System.IComparable.CompareTo(object obj)
    {
      return CompareTo(obj as FirstAidItem);
    }

    public int CompareTo(FirstAidItem other)
    {
      if ((object)other == null)
        return 1;
      
      return string.Compare(this.Id, other.Id, System.StringComparison.Ordinal);
    }

    public static bool operator ==(FirstAidItem value1, FirstAidItem value2)
    {
      return object.Equals(value1, value2);
    }

    public static bool operator !=(FirstAidItem value1, FirstAidItem value2)
    {
      return !object.Equals(value1, value2);
    }

    private int ComputeHashCode()
    {
      return
        GetType().Name.GetHashCode() +
      GetHashCodeFor<string>(_id) +
      GetHashCodeFor<ItemTemplate>(_item) +
      GetHashCodeFor<int>(_hitPoints) +
      GetHashCodeFor<bool>(_forSquad);

    }

    public override string ToString()
    {
      var str = new System.Text.StringBuilder();
      
    str.Append("Id: ").Append(_id).Append(", ");
    str.Append("Item: ").Append(_item).Append(", ");
    str.Append("Hit Points: ").Append(_hitPoints).Append(", ");
    str.Append("For Squad: ").Append(_forSquad).Append(", ");

      if (str.Length > 2)
        str.Length -= 2;
      return str.ToString();
    }
  }
}

namespace Evrino.MadDogs.GameParameters
{
  [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
  public sealed class InAppPurchase:
    Document,
    System.IEquatable<InAppPurchase>,
    System.IComparable,
    System.IComparable<InAppPurchase>
  {

    private readonly int hashCode;
    private readonly string _id;
    private readonly LocalizedString _name;
    private readonly LocalizedString _description;
    private readonly string _centroBillProductId;
    private readonly System.Single _centroBillPrice;
    private readonly string _segpayProductId;
    private readonly System.Single _segpayPrice;
    private readonly int _telnetecPrice;
    private readonly int _nutakuPrice;
    private readonly string _externalImageUrl;
    private readonly ReadOnlyList<ItemWithQuantity> _items;
    private readonly DocumentReference<ItemIconSet> _iconSet;
    private readonly int _approximateCost;
    private readonly int _uiFreeBonusQuantity;
    private readonly bool _useCentrobillOnly;

    public LocalizedString Name_ByLanguage => _name;
    public string Id { get { return _id; } }
    public string Name { get { return _name != null ? _name.Value : null; } }
    public string Description { get { return _description != null ? _description.Value : null; } }
    public string CentroBillProductId { get { return _centroBillProductId; } }
    public System.Single CentroBillPrice { get { return _centroBillPrice; } }
    public string SegpayProductId { get { return _segpayProductId; } }
    public System.Single SegpayPrice { get { return _segpayPrice; } }
    public int TelnetecPrice { get { return _telnetecPrice; } }
    public int NutakuPrice { get { return _nutakuPrice; } }
    public string ExternalImageUrl { get { return _externalImageUrl; } }
    public ReadOnlyList<ItemWithQuantity> Items { get { return _items; } }
    public ItemIconSet IconSet { get { return _iconSet != null ? _iconSet.Value : null; } }
    public int ApproximateCost { get { return _approximateCost; } }
    public int UiFreeBonusQuantity { get { return _uiFreeBonusQuantity; } }
    public bool UseCentrobillOnly { get { return _useCentrobillOnly; } }

    public InAppPurchase(string id, LocalizedString name, LocalizedString description, string centroBillProductId, System.Single centroBillPrice, string segpayProductId, System.Single segpayPrice, int telnetecPrice, int nutakuPrice, string externalImageUrl, ReadOnlyList<ItemWithQuantity> items, DocumentReference<ItemIconSet> iconSet, int approximateCost, int uiFreeBonusQuantity, bool useCentrobillOnly)
    {
      this._id = id;
      this._name = name;
      this._description = description;
      this._centroBillProductId = centroBillProductId;
      this._centroBillPrice = centroBillPrice;
      this._segpayProductId = segpayProductId;
      this._segpayPrice = segpayPrice;
      this._telnetecPrice = telnetecPrice;
      this._nutakuPrice = nutakuPrice;
      this._externalImageUrl = externalImageUrl;
      this._items = items;
      EmptyIfNull(ref this._items);
      this._iconSet = iconSet;
      this._approximateCost = approximateCost;
      this._uiFreeBonusQuantity = uiFreeBonusQuantity;
      this._useCentrobillOnly = useCentrobillOnly;
      hashCode = ComputeHashCode();
    }


    protected internal override void Init(GameData gameData, string languageId)
    {
      if (gameData == null)
        throw new System.ArgumentNullException("gameData");
      if (languageId == null)
        throw new System.ArgumentNullException("languageId");
      SetLanguage(languageId);
      if (_iconSet != null)
      {
        _iconSet.Resolve(gameData.FindDocument);
      }
    }

    protected internal override void SetLanguage(string languageId)
    {
      if (languageId == null)
        throw new System.ArgumentNullException("languageId");
      
      if(_name != null)_name.SetLanguage(languageId);
      if(_description != null)_description.SetLanguage(languageId);
    }

    protected internal override void Apply(GameData.Visitor visitor)
    {
      if (visitor == null)
        throw new System.ArgumentNullException("visitor");
      visitor.Visit(this);
      
      for (var idx = 0; idx < _items.Count; idx++)
      {
        _items[idx].Apply(visitor);
      }
      
    }

    public bool Equals(InAppPurchase other)
    {
      return Equals((object)other);
    }

    public override bool Equals(object value)
    {
      if (!(value is InAppPurchase))
      return false;
      if ((object)this == value)
      return true;
      if (value == null)
      return false;
      
      var that = (InAppPurchase)value;
      return
        this.GetHashCode() == that.GetHashCode() &&
        AreEquals<string>(this._id, that._id) &&
        AreEquals<LocalizedString>(this._name, that._name) &&
        AreEquals<LocalizedString>(this._description, that._description) &&
        AreEquals<string>(this._centroBillProductId, that._centroBillProductId) &&
        AreEquals<System.Single>(this._centroBillPrice, that._centroBillPrice) &&
        AreEquals<string>(this._segpayProductId, that._segpayProductId) &&
        AreEquals<System.Single>(this._segpayPrice, that._segpayPrice) &&
        AreEquals<int>(this._telnetecPrice, that._telnetecPrice) &&
        AreEquals<int>(this._nutakuPrice, that._nutakuPrice) &&
        AreEquals<string>(this._externalImageUrl, that._externalImageUrl) &&
        AreEquals<ItemWithQuantity>(this._items, that._items) &&
        AreEquals<DocumentReference<ItemIconSet>>(this._iconSet, that._iconSet) &&
        AreEquals<int>(this._approximateCost, that._approximateCost) &&
        AreEquals<int>(this._uiFreeBonusQuantity, that._uiFreeBonusQuantity) &&
        AreEquals<bool>(this._useCentrobillOnly, that._useCentrobillOnly);
      
    }

    public override int GetHashCode()
    {
      return hashCode;
    }

    int System.IComparable.CompareTo(object obj)
    {
      return CompareTo(obj as InAppPurchase);
    }

    public int CompareTo(InAppPurchase other)
    {
      if ((object)other == null)
        return 1;
      
      return string.Compare(this.Id, other.Id, System.StringComparison.Ordinal);
    }

    public static bool operator ==(InAppPurchase value1, InAppPurchase value2)
    {
      return object.Equals(value1, value2);
    }

    public static bool operator !=(InAppPurchase value1, InAppPurchase value2)
    {
      return !object.Equals(value1, value2);
    }

    private int ComputeHashCode()
    {
      return
        GetType().Name.GetHashCode() +
      GetHashCodeFor<string>(_id) +
      GetHashCodeFor<LocalizedString>(_name) +
      GetHashCodeFor<LocalizedString>(_description) +
      GetHashCodeFor<string>(_centroBillProductId) +
      GetHashCodeFor<System.Single>(_centroBillPrice) +
      GetHashCodeFor<string>(_segpayProductId) +
      GetHashCodeFor<System.Single>(_segpayPrice) +
      GetHashCodeFor<int>(_telnetecPrice) +
      GetHashCodeFor<int>(_nutakuPrice) +
      GetHashCodeFor<string>(_externalImageUrl) +
      GetHashCodeFor<ItemWithQuantity>(_items) +
      GetHashCodeFor<DocumentReference<ItemIconSet>>(_iconSet) +
      GetHashCodeFor<int>(_approximateCost) +
      GetHashCodeFor<int>(_uiFreeBonusQuantity) +
      GetHashCodeFor<bool>(_useCentrobillOnly);

    }

    public override string ToString()
    {
      var str = new System.Text.StringBuilder();
      
    str.Append("Id: ").Append(_id).Append(", ");
    str.Append("Name: ").Append((string)_name).Append(", ");
    str.Append("Description: ").Append((string)_description).Append(", ");
    str.Append("Centro Bill Product Id: ").Append(_centroBillProductId).Append(", ");
    str.Append("Centro Bill Price: ").Append(_centroBillPrice).Append(", ");
    str.Append("Segpay Product Id: ").Append(_segpayProductId).Append(", ");
    str.Append("Segpay Price: ").Append(_segpayPrice).Append(", ");
    str.Append("Telnetec Price: ").Append(_telnetecPrice).Append(", ");
    str.Append("Nutaku Price: ").Append(_nutakuPrice).Append(", ");
    str.Append("External Image Url: ").Append(_externalImageUrl).Append(", ");
    str.Append("Items: ").Append(_items).Append(", ");
    str.Append("Icon Set: ").Append(_iconSet).Append(", ");
    str.Append("Approximate Cost: ").Append(_approximateCost).Append(", ");
    str.Append("Ui Free Bonus Quantity: ").Append(_uiFreeBonusQuantity).Append(", ");
    str.Append("Use Centrobill Only: ").Append(_useCentrobillOnly).Append(", ");

      if (str.Length > 2)
        str.Length -= 2;
      return str.ToString();
    }
  }
}

namespace Evrino.MadDogs.GameParameters
{
  [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
  public sealed class PlaycardTemplate:
    Document,
    System.IEquatable<PlaycardTemplate>,
    System.IComparable,
    System.IComparable<PlaycardTemplate>
  {
    private const int FULLY_EQUIPPED_ITEM_COUNT = 5;

    private readonly int hashCode;
    private readonly string _id;
    private readonly ItemTemplate _item;
    private readonly int _hitPoints;
    private readonly PlaycardClass _class;
    private readonly int _actionPoints;
    private readonly System.Single _evasion;
    private readonly ReadOnlyList<DocumentReference<AbilityTemplate>> _abilities;
    private ReadOnlyList<AbilityTemplate> _abilities_Dereferenced;
    private readonly System.Single _speed;
    private readonly WeaponTemplate _weapon;
    private readonly ReadOnlyList<DocumentReference<PlaycardSkinTemplate>> _skins;
    private ReadOnlyList<PlaycardSkinTemplate> _skins_Dereferenced;
    private readonly ReadOnlyList<DocumentReference<PlaycardEquipment>> _items;
    private ReadOnlyList<PlaycardEquipment> _items_Dereferenced;
    private readonly bool _isPublished;
    private readonly int _meleeDamageBonus;

    public readonly System.Collections.Generic.Dictionary<int, int> HitPointsByLevel = new System.Collections.Generic.Dictionary<int, int>();

    public PlaycardSkinTemplate DefaultSkin { get; private set; }

    public static bool IsFullyEquipped(System.Collections.Generic.ICollection<string> equippedItemTemplateIds) => equippedItemTemplateIds != null && equippedItemTemplateIds.Count == FULLY_EQUIPPED_ITEM_COUNT;
    public string Id { get { return _id; } }
    public ItemTemplate Item { get { return _item; } }
    public int HitPoints { get { return _hitPoints; } }
    public PlaycardClass Class { get { return _class; } }
    public int ActionPoints { get { return _actionPoints; } }
    public System.Single Evasion { get { return _evasion; } }
    public ReadOnlyList<AbilityTemplate> Abilities { get { return DereferenceCollection<AbilityTemplate>(_abilities, ref _abilities_Dereferenced); } }
    public System.Single Speed { get { return _speed; } }
    public WeaponTemplate Weapon { get { return _weapon; } }
    public ReadOnlyList<PlaycardSkinTemplate> Skins { get { return DereferenceCollection<PlaycardSkinTemplate>(_skins, ref _skins_Dereferenced); } }
    public ReadOnlyList<PlaycardEquipment> Items { get { return DereferenceCollection<PlaycardEquipment>(_items, ref _items_Dereferenced); } }
    public bool IsPublished { get { return _isPublished; } }
    public int MeleeDamageBonus { get { return _meleeDamageBonus; } }

    public PlaycardTemplate(string id, ItemTemplate item, int hitPoints, PlaycardClass @class, int actionPoints, System.Single evasion, ReadOnlyList<DocumentReference<AbilityTemplate>> abilities, System.Single speed, WeaponTemplate weapon, ReadOnlyList<DocumentReference<PlaycardSkinTemplate>> skins, ReadOnlyList<DocumentReference<PlaycardEquipment>> items, bool isPublished, int meleeDamageBonus)
    {
      this._id = id;
      this._item = item;
      this._hitPoints = hitPoints;
      this._class = @class;
      this._actionPoints = actionPoints;
      this._evasion = evasion;
      this._abilities = abilities;
      EmptyIfNull(ref this._abilities);
      this._speed = speed;
      this._weapon = weapon;
      this._skins = skins;
      EmptyIfNull(ref this._skins);
      this._items = items;
      EmptyIfNull(ref this._items);
      this._isPublished = isPublished;
      this._meleeDamageBonus = meleeDamageBonus;
      hashCode = ComputeHashCode();
    }

    protected internal override void Init(GameData gameData, string languageId)
    {
      if (gameData == null)
        throw new System.ArgumentNullException("gameData");
      if (languageId == null)
        throw new System.ArgumentNullException("languageId");
      SetLanguage(languageId);
      foreach (var v in _abilities)
      {
        v.Resolve(gameData.FindDocument);
      }
      foreach (var v in _skins)
      {
        v.Resolve(gameData.FindDocument);
      }
      foreach (var v in _items)
      {
        v.Resolve(gameData.FindDocument);
      }
      OnInitialize();
    }

    protected internal override void SetLanguage(string languageId)
    {
      if (languageId == null)
        throw new System.ArgumentNullException("languageId");
    }

    protected internal override void Apply(GameData.Visitor visitor)
    {
      if (visitor == null)
        throw new System.ArgumentNullException("visitor");
      visitor.Visit(this);
      if (_item != null)
      {
        _item.Apply(visitor);
      }
      if (_weapon != null)
      {
        _weapon.Apply(visitor);
      }
    }

    private void OnInitialize()
    {
      DefaultSkin = System.Linq.Enumerable.First(Skins, s => s.IsDefault);
    }
    public bool Equals(PlaycardTemplate other)
    {
      return Equals((object)other);
    }

    public override bool Equals(object value)
    {
      if (!(value is PlaycardTemplate))
      return false;
      if ((object)this == value)
      return true;
      if (value == null)
      return false;
      
      var that = (PlaycardTemplate)value;
      return
        this.GetHashCode() == that.GetHashCode() &&
        AreEquals<string>(this._id, that._id) &&
        AreEquals<ItemTemplate>(this._item, that._item) &&
        AreEquals<int>(this._hitPoints, that._hitPoints) &&
        AreEquals<PlaycardClass>(this._class, that._class) &&
        AreEquals<int>(this._actionPoints, that._actionPoints) &&
        AreEquals<System.Single>(this._evasion, that._evasion) &&
        AreEquals<DocumentReference<AbilityTemplate>>(this._abilities, that._abilities) &&
        AreEquals<System.Single>(this._speed, that._speed) &&
        AreEquals<WeaponTemplate>(this._weapon, that._weapon) &&
        AreEquals<DocumentReference<PlaycardSkinTemplate>>(this._skins, that._skins) &&
        AreEquals<DocumentReference<PlaycardEquipment>>(this._items, that._items) &&
        AreEquals<bool>(this._isPublished, that._isPublished);
      
    }

    public override int GetHashCode()
    {
      return hashCode;
    }

    int System.IComparable.CompareTo(object obj)
    {
      return CompareTo(obj as PlaycardTemplate);
    }

    public int CompareTo(PlaycardTemplate other)
    {
      if ((object)other == null)
        return 1;
      
      return string.Compare(this.Id, other.Id, System.StringComparison.Ordinal);
    }

    public static bool operator ==(PlaycardTemplate value1, PlaycardTemplate value2)
    {
      return object.Equals(value1, value2);
    }

    public static bool operator !=(PlaycardTemplate value1, PlaycardTemplate value2)
    {
      return !object.Equals(value1, value2);
    }

    private int ComputeHashCode()
    {
      return
        GetType().Name.GetHashCode() +
      GetHashCodeFor<string>(_id) +
      GetHashCodeFor<ItemTemplate>(_item) +
      GetHashCodeFor<int>(_hitPoints) +
      GetHashCodeFor<PlaycardClass>(_class) +
      GetHashCodeFor<int>(_actionPoints) +
      GetHashCodeFor<System.Single>(_evasion) +
      GetHashCodeFor<DocumentReference<AbilityTemplate>>(_abilities) +
      GetHashCodeFor<System.Single>(_speed) +
      GetHashCodeFor<WeaponTemplate>(_weapon) +
      GetHashCodeFor<DocumentReference<PlaycardSkinTemplate>>(_skins) +
      GetHashCodeFor<DocumentReference<PlaycardEquipment>>(_items) +
      GetHashCodeFor<bool>(_isPublished);

    }

    public override string ToString()
    {
      var str = new System.Text.StringBuilder();
      
    str.Append("Id: ").Append(_id).Append(", ");
    str.Append("Item: ").Append(_item).Append(", ");
    str.Append("Hit Points: ").Append(_hitPoints).Append(", ");
    str.Append("Class: ").Append(_class).Append(", ");
    str.Append("Action Points: ").Append(_actionPoints).Append(", ");
    str.Append("Evasion: ").Append(_evasion).Append(", ");
    str.Append("Abilities: ").Append(_abilities).Append(", ");
    str.Append("Speed: ").Append(_speed).Append(", ");
    str.Append("Weapon: ").Append(_weapon).Append(", ");
    str.Append("Skins: ").Append(_skins).Append(", ");
    str.Append("Items: ").Append(_items).Append(", ");
    str.Append("Is Published: ").Append(_isPublished).Append(", ");

      if (str.Length > 2)
        str.Length -= 2;
      return str.ToString();
    }
  }
}

namespace Evrino.MadDogs.GameParameters {
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    sealed public class ShopLot : Document, System.IEquatable<ShopLot>, System.IComparable, System.IComparable<ShopLot> {
        readonly int hashCode;
        readonly string _id;
        readonly ShopType _shop;
        readonly DocumentReference<ItemTemplate> _item;
        readonly LocalizedString _nameOverride;
        readonly DocumentReference<ItemIconSet> _itemIconOverride;
        readonly int _quantity;
        readonly ItemWithQuantity _cost;
        readonly System.Nullable<System.TimeSpan> _cyclePeriod;
        readonly int _uiFreeBonusQuantity;

        /// <summary>
        /// Id
        /// </summary>
        public string Id { get { return _id; } }

        /// <summary>
        /// Shop
        /// </summary>
        public ShopType Shop { get { return _shop; } }

        /// <summary>
        /// Item
        /// </summary>
        public ItemTemplate Item { get { return _item != null ? _item.Value : null; } }

        /// <summary>
        /// Name Override
        /// </summary>
        public string NameOverride { get { return _nameOverride != null ? _nameOverride.Value : null; } }

        /// <summary>
        /// Item Icon Override
        /// </summary>
        public ItemIconSet ItemIconOverride { get { return _itemIconOverride != null ? _itemIconOverride.Value : null; } }

        /// <summary>
        /// Quantity
        /// </summary>
        public int Quantity { get { return _quantity; } }

        /// <summary>
        /// Cost
        /// </summary>
        public ItemWithQuantity Cost { get { return _cost; } }

        /// <summary>
        /// Cycle Period
        /// </summary>
        public System.Nullable<System.TimeSpan> CyclePeriod { get { return _cyclePeriod; } }

        /// <summary>
        /// Ui Free Bonus Quantity
        /// </summary>
        public int UiFreeBonusQuantity { get { return _uiFreeBonusQuantity; } }

        /// <inheritdoc />
        public ShopLot(string id, ShopType shop, DocumentReference<ItemTemplate> item, LocalizedString nameOverride, DocumentReference<ItemIconSet> itemIconOverride, int quantity, ItemWithQuantity cost, System.Nullable<System.TimeSpan> cyclePeriod, int uiFreeBonusQuantity) {
            // init readonly fields
            this._id = id;
            this._shop = shop;
            this._item = item;
            this._nameOverride = nameOverride;
            this._itemIconOverride = itemIconOverride;
            this._quantity = quantity;
            this._cost = cost;
            this._cyclePeriod = cyclePeriod;
            this._uiFreeBonusQuantity = uiFreeBonusQuantity;


            // compute hash code
            this.hashCode = ComputeHashCode();



            
        }

        protected internal override void Init(GameData gameData, string languageId) {
            if (gameData == null) throw new System.ArgumentNullException("gameData");
            if (languageId == null) throw new System.ArgumentNullException("languageId");

            SetLanguage(languageId);
            if (_item != null) {
                _item.Resolve(gameData.FindDocument);
            }
            if (_itemIconOverride != null) {
                _itemIconOverride.Resolve(gameData.FindDocument);
            }
        }
        protected internal override void SetLanguage(string languageId) {
            if (languageId == null) throw new System.ArgumentNullException("languageId");
            
            if (_nameOverride != null) _nameOverride.SetLanguage(languageId);
        }
        protected internal override void Apply(GameData.Visitor visitor) {
            if (visitor == null) throw new System.ArgumentNullException("visitor");

            visitor.Visit(this);

            
        
            if (_cost != null) {
                _cost.Apply(visitor);
            }
        }

        /// <inheritdoc />
        public bool Equals(ShopLot other) {
            return this.Equals((object)other);
        }

        /// <inheritdoc />
        public override bool Equals(object value) {
            if(!(value is ShopLot)) return false;
            if(object.ReferenceEquals(this, value)) return true;
            if(value == null) return false;

            var other = (ShopLot)value;
            return this.GetHashCode() == other.GetHashCode()
                && AreEquals(this._id, other._id)
                && AreEquals(this._shop, other._shop)
                && AreEquals(this._item, other._item)
                && AreEquals(this._nameOverride, other._nameOverride)
                && AreEquals(this._itemIconOverride, other._itemIconOverride)
                && AreEquals(this._quantity, other._quantity)
                && AreEquals(this._cost, other._cost)
                && AreEquals(this._cyclePeriod, other._cyclePeriod)
                && AreEquals(this._uiFreeBonusQuantity, other._uiFreeBonusQuantity);
        }

        /// <inheritdoc />
        public override int GetHashCode() {
            return this.hashCode;
        }

        int System.IComparable.CompareTo(object obj) {
            return CompareTo(obj as ShopLot);
        }

        /// <inheritdoc /> 
        public int CompareTo(ShopLot other) {
            if (other == null) return 1;
            return string.Compare(this.Id, other.Id, System.StringComparison.Ordinal);
        }

        /// <inheritdoc />
        public static bool operator ==(ShopLot value1, ShopLot value2) {
            return object.Equals(value1, value2);
        }

        /// <inheritdoc />
        public static bool operator !=(ShopLot value1, ShopLot value2) {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode() {
            return GetType().Name.GetHashCode()
                + GetHashCodeFor(this._id)
                + GetHashCodeFor(this._shop)
                + GetHashCodeFor(this._item)
                + GetHashCodeFor(this._nameOverride)
                + GetHashCodeFor(this._itemIconOverride)
                + GetHashCodeFor(this._quantity)
                + GetHashCodeFor(this._cost)
                + GetHashCodeFor(this._cyclePeriod)
                + GetHashCodeFor(this._uiFreeBonusQuantity)
            ;
        }

        /// <inheritdoc />
        public override string ToString() {
            var result = new System.Text.StringBuilder()
                .Append("Id: ").Append(this._id).Append(", ")
                .Append("Shop: ").Append(this._shop).Append(", ")
                .Append("Item: ").Append(this._item).Append(", ")
                .Append("Name Override: ").Append(this._nameOverride).Append(", ")
                .Append("Item Icon Override: ").Append(this._itemIconOverride).Append(", ")
                .Append("Quantity: ").Append(this._quantity).Append(", ")
                .Append("Cost: ").Append(this._cost).Append(", ")
                .Append("Cycle Period: ").Append(this._cyclePeriod).Append(", ")
                .Append("Ui Free Bonus Quantity: ").Append(this._uiFreeBonusQuantity).Append(", ")
                ;

            // trim tail
            if (result.Length > 2) result.Length -= 2;

            return result.ToString();
        }
    }
}

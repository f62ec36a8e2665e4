namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;

    // Document
    [System.CodeDom.Compiler.GeneratedCode("Charon", "custom")]
    [DataContract]
    public sealed class Purchases : GameData.Document, IComparable, IEquatable<Purchases>, IComparable<Purchases> {

        private int hashCode;

        private String _Id;
        [DataMember(Name = "Id")]
        public String Id {
            get { return this._Id; }
            set { this.ThrowIfReadOnly(); this._Id = value; }
        }

        private GameData.LocalizedString _Name;
        [DataMember(Name = "Name")]
        public GameData.LocalizedString Name_ByLanguage {
            get { return this._Name; }
            set { this.ThrowIfReadOnly(); this._Name = value; }
        }

        public String Name {
            get { 
                if (this._Name == null)
                    return null;
                return this._Name.Value;
            }
        }

        private GameData.LocalizedString _Description;
        [DataMember(Name = "Description")]
        public GameData.LocalizedString Description_ByLanguage {
            get { return this._Description; }
            set { this.ThrowIfReadOnly(); this._Description = value; }
        }

        public String Description {
            get { 
                if (this._Description == null)
                    return null;
                return this._Description.Value;
            }
        }

        private Int32 _OKPrice;
        [DataMember(Name = "OKPrice")]
        public Int32 OKPrice {
            get { return this._OKPrice; }
            set { this.ThrowIfReadOnly(); this._OKPrice = value; }
        }

        private String _OKProductCode;
        [DataMember(Name = "OKProductCode")]
        public String OKProductCode {
            get { return this._OKProductCode; }
            set { this.ThrowIfReadOnly(); this._OKProductCode = value; }
        }

        private Int32 _VKPrice;
        [DataMember(Name = "VKPrice")]
        public Int32 VKPrice {
            get { return this._VKPrice; }
            set { this.ThrowIfReadOnly(); this._VKPrice = value; }
        }

        private String _VKPhotoUrl;
        [DataMember(Name = "VKPhotoUrl")]
        public String VKPhotoUrl {
            get { return this._VKPhotoUrl; }
            set { this.ThrowIfReadOnly(); this._VKPhotoUrl = value; }
        }

        private TimeSpan _VKCacheTime;
        [DataMember(Name = "VKCacheTime")]
        public TimeSpan VKCacheTime {
            get { return this._VKCacheTime; }
            set { this.ThrowIfReadOnly(); this._VKCacheTime = value; }
        }

        private String _VKItemId;
        [DataMember(Name = "VKItemId")]
        public String VKItemId {
            get { return this._VKItemId; }
            set { this.ThrowIfReadOnly(); this._VKItemId = value; }
        }

        private Single _FBPrice;
        [DataMember(Name = "FBPrice")]
        public Single FBPrice {
            get { return this._FBPrice; }
            set { this.ThrowIfReadOnly(); this._FBPrice = value; }
        }

        private String _FBProductId;
        [DataMember(Name = "FBProductId")]
        public String FBProductId {
            get { return this._FBProductId; }
            set { this.ThrowIfReadOnly(); this._FBProductId = value; }
        }

        private String _AppleProductId;
        [DataMember(Name = "AppleProductId")]
        public String AppleProductId {
            get { return this._AppleProductId; }
            set { this.ThrowIfReadOnly(); this._AppleProductId = value; }
        }

        private String _GoogleProductId;
        [DataMember(Name = "GoogleProductId")]
        public String GoogleProductId {
            get { return this._GoogleProductId; }
            set { this.ThrowIfReadOnly(); this._GoogleProductId = value; }
        }

        private ItemWithQuantity _PurchasedItem;
        [DataMember(Name = "PurchasedItem")]
        public ItemWithQuantity PurchasedItem {
            get { return this._PurchasedItem; }
            set { this.ThrowIfReadOnly(); this._PurchasedItem = value; }
        }

        internal void Initialize(Func<String, Object, GameData.Document> refResolver) {
            if (refResolver == null) throw new ArgumentNullException("refResolver");
            this.ThrowIfReadOnly();
        }

        internal void SetLanguage(String language) {
            if (this._Name != null)
                this._Name.SetLanguage(language);

            if (this._Description != null)
                this._Description.SetLanguage(language);
        }

        protected internal override void SetReadOnly() {
            base.SetReadOnly();
            if (this._Name != null)
                this._Name.SetReadOnly();

            if (this._Description != null)
                this._Description.SetReadOnly();

            this.hashCode = ComputeHashCode();
        }

        #region Object members

        public bool Equals(Purchases other) { return this.Equals((Object)other); }
        public override Boolean Equals(Object value) {
            if (!(value is Purchases)) return false;
            var other = (Purchases)value;
            return this.GetHashCode() == other.GetHashCode()
                   && AreEquals(this._Id, other._Id) && AreEquals(this._Name, other._Name) && AreEquals(this._Description, other._Description) && AreEquals(this._OKPrice, other._OKPrice) && AreEquals(this._OKProductCode, other._OKProductCode) && AreEquals(this._VKPrice, other._VKPrice) && AreEquals(this._VKPhotoUrl, other._VKPhotoUrl) && AreEquals(this._VKCacheTime, other._VKCacheTime) && AreEquals(this._VKItemId, other._VKItemId) && AreEquals(this._FBPrice, other._FBPrice) && AreEquals(this._FBProductId, other._FBProductId) && AreEquals(this._AppleProductId, other._AppleProductId) && AreEquals(this._GoogleProductId, other._GoogleProductId) && AreEquals(this._PurchasedItem, other._PurchasedItem);
        }

        public override Int32 GetHashCode() {
            return this.isReadOnly ? this.hashCode : this.ComputeHashCode();
        }

        int IComparable.CompareTo(object obj) { return this.CompareTo(obj as Purchases); }
        public int CompareTo(Purchases other) { 
            return other == null ? 1 :
                   string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        public static bool operator ==(Purchases value1, Purchases value2) { return object.Equals(value1, value2); }
        public static bool operator !=(Purchases value1, Purchases value2) { return !object.Equals(value1, value2); }

        private int ComputeHashCode() { unchecked {
            return this.GetType().Name.GetHashCode()
                 + GetHashCodeFor(this._Id) + GetHashCodeFor(this._Name) + GetHashCodeFor(this._Description) + GetHashCodeFor(this._OKPrice) + GetHashCodeFor(this._OKProductCode) + GetHashCodeFor(this._VKPrice) + GetHashCodeFor(this._VKPhotoUrl) + GetHashCodeFor(this._VKCacheTime) + GetHashCodeFor(this._VKItemId) + GetHashCodeFor(this._FBPrice) + GetHashCodeFor(this._FBProductId) + GetHashCodeFor(this._AppleProductId) + GetHashCodeFor(this._GoogleProductId) + GetHashCodeFor(this._PurchasedItem) 
            ;
        } }

        public override String ToString() { var sb = new StringBuilder();
            sb.Append("Id: ").Append(this.Id).Append(", ");
            sb.Append("Name: ").Append(this.Name).Append(", ");
            sb.Append("Description: ").Append(this.Description).Append(", ");
            sb.Append("OKPrice: ").Append(this.OKPrice).Append(", ");
            sb.Append("OKProductCode: ").Append(this.OKProductCode).Append(", ");
            sb.Append("VKPrice: ").Append(this.VKPrice).Append(", ");
            sb.Append("VKPhotoUrl: ").Append(this.VKPhotoUrl).Append(", ");
            sb.Append("VKCacheTime: ").Append(this.VKCacheTime).Append(", ");
            sb.Append("VKItemId: ").Append(this.VKItemId).Append(", ");
            sb.Append("FBPrice: ").Append(this.FBPrice).Append(", ");
            sb.Append("FBProductId: ").Append(this.FBProductId).Append(", ");
            sb.Append("AppleProductId: ").Append(this.AppleProductId).Append(", ");
            sb.Append("GoogleProductId: ").Append(this.GoogleProductId).Append(", ");
            sb.Append("PurchasedItem: ").Append(this.PurchasedItem).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }
        #endregion
        #region Additional Statements

        #endregion
    }
}

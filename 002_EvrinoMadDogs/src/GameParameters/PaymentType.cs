namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.CodeDom.Compiler;
    using System.Text;

    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class PaymentType
        : Document,
            IEquatable<PaymentType>,
            IComparable,
            IComparable<PaymentType>
    {
        private readonly int hashCode;

        private readonly string _id;

        private readonly LocalizedString _uiName;

        private readonly string _iconUrl;

        private readonly DocumentReference<PaymentUrl> _paymentSystemURL;

        public string Id
        {
            get
            {
                return this._id;
            }
        }

        public string UiName
        {
            get
            {
                return this._uiName != null
                    ? this._uiName.Value
                    : null;
            }
        }

        public string IconUrl
        {
            get
            {
                return this._iconUrl;
            }
        }

        public PaymentUrl PaymentSystemURL
        {
            get
            {
                return this._paymentSystemURL != null
                    ? this._paymentSystemURL.Value
                    : null;
            }
        }

        public PaymentType(string id, LocalizedString uiName, string iconUrl, DocumentReference<PaymentUrl> paymentSystemURL)
        {
            this._id = id;
            this._uiName = uiName;
            this._iconUrl = iconUrl;
            this._paymentSystemURL = paymentSystemURL;

            this.hashCode = this.ComputeHashCode();
        }

        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null)
                throw new ArgumentNullException("gameData");
            if (languageId == null)
                throw new ArgumentNullException("languageId");

            this.SetLanguage(languageId);

            if (this._paymentSystemURL != null)
            {
                this._paymentSystemURL.Resolve(gameData.FindDocument);
            }
        }

        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null)
                throw new ArgumentNullException("languageId");

            if (this._uiName != null)
                this._uiName.SetLanguage(languageId);
        }

        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null)
                throw new ArgumentNullException("visitor");

            visitor.Visit(this);
        }

        public bool Equals(PaymentType other)
        {
            return this.Equals((object)other);
        }

        public override bool Equals(object value)
        {
            if (!(value is PaymentType))
                return false;
            if (ReferenceEquals(this, value))
                return true;
            if (value == null)
                return false;

            var other = (PaymentType)value;

            return this.GetHashCode() == other.GetHashCode() && AreEquals(this._id, other._id) && AreEquals(this._uiName, other._uiName) && AreEquals(this._iconUrl, other._iconUrl) && AreEquals(this._paymentSystemURL, other._paymentSystemURL);
        }

        public override int GetHashCode()
        {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as PaymentType);
        }

        public int CompareTo(PaymentType other)
        {
            if (other == (PaymentType)null)
                return 1;

            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        public static bool operator==(PaymentType value1, PaymentType value2)
        {
            return object.Equals(value1, value2);
        }

        public static bool operator!=(PaymentType value1, PaymentType value2)
        {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode()
        {
            return (this.GetType().Name.GetHashCode() + GetHashCodeFor(this._id) + GetHashCodeFor(this._uiName) + GetHashCodeFor(this._iconUrl) + GetHashCodeFor(this._paymentSystemURL));
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Id: ").Append(this._id).Append(", ");
            stringBuilder.Append("Ui Name: ").Append((string)this._uiName).Append(", ");
            stringBuilder.Append("Icon Url: ").Append(this._iconUrl).Append(", ");
            stringBuilder.Append("Payment System URL: ").Append(this._paymentSystemURL).Append(", ");
            if (stringBuilder.Length > 2)
                stringBuilder.Length -= 2;
            return stringBuilder.ToString();
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Evrino.MadDogs;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode ("devenv.exe", "0.0.0.0")]
	public sealed class SpecialOffer : Document, IEquatable<SpecialOffer>, IComparable, IComparable<SpecialOffer>
	{
		private readonly Int32 hashCode;

		private readonly String _id;
		private readonly SpecialOfferActivationConditionExpression _activationCondition;
		private readonly TimeSpan _duration;
		private readonly TimeSpan? _delay;
		private readonly Boolean _isOneTime;
		private readonly SpecialOfferPurchase _specialOfferPurchase;
		private readonly InAppPurchase _inAppPurchase;
		private readonly DateTime? _startDate;
		private readonly String _externalLinkOpenWebGlUrl;
		private readonly String _externalLinkOpenMobileUrl;
		private readonly LocalizedString _uiDisplayName;
		private readonly Boolean _isCarWithAttackOffer;
		private readonly SpecialOfferOfferUiType? _offerUiType;
		private readonly Boolean _isFullScreenOffer;
		private readonly String _uibackTexture;
		private readonly String _uicharacterIconPath;
		private readonly LocalizedString _buttonText;

		public CrossPromoOffer CrossPromoOffer { get; private set; }
		public CarTemplate[] PremiumCars { get; private set; }

		public Boolean IsCrossPromoOffer => CrossPromoOffer != null;
		public Boolean IsPremiumCarOffer => PremiumCars != null;

		internal void SetCrossPromoOffer(CrossPromoOffer offer) => CrossPromoOffer = offer;
		internal void SetPremiumCars(CarTemplate[] cars) => PremiumCars = cars;

		public String Id
		{
			get
			{
				return this._id;
			}
		}
		public SpecialOfferActivationConditionExpression ActivationCondition
		{
			get
			{
				return this._activationCondition;
			}
		}
		public TimeSpan Duration
		{
			get
			{
				return this._duration;
			}
		}
		public TimeSpan? Delay
		{
			get
			{
				return this._delay;
			}
		}
		public Boolean IsOneTime
		{
			get
			{
				return this._isOneTime;
			}
		}
		public SpecialOfferPurchase SpecialOfferPurchase
		{
			get
			{
				return this._specialOfferPurchase;
			}
		}
		public InAppPurchase InAppPurchase
		{
			get
			{
				return this._inAppPurchase;
			}
		}
		public DateTime? StartDate
		{
			get
			{
				return this._startDate;
			}
		}
		public String ExternalLinkOpenWebGlUrl
		{
			get
			{
				return this._externalLinkOpenWebGlUrl;
			}
		}
		public String ExternalLinkOpenMobileUrl
		{
			get
			{
				return this._externalLinkOpenMobileUrl;
			}
		}
		public String UiDisplayName
		{
			get
			{
				return this._uiDisplayName != null ? this._uiDisplayName.Value : null;
			}
		}
		public Boolean IsCarWithAttackOffer
		{
			get
			{
				return this._isCarWithAttackOffer;
			}
		}
		public SpecialOfferOfferUiType? OfferUiType
		{
			get
			{
				return this._offerUiType;
			}
		}
		public Boolean IsFullScreenOffer
		{
			get
			{
				return this._isFullScreenOffer;
			}
		}
		public String UIBackTexture
		{
			get
			{
				return this._uibackTexture;
			}
		}
		public String UICharacterIconPath
		{
			get
			{
				return this._uicharacterIconPath;
			}
		}
		public String ButtonText
		{
			get
			{
				return this._buttonText != null ? this._buttonText.Value : null;
			}
		}

		public SpecialOffer(String id, Dictionary<String, Object> activationCondition, TimeSpan duration, TimeSpan? delay, Boolean isOneTime, SpecialOfferPurchase specialOfferPurchase, InAppPurchase inAppPurchase, DateTime? startDate, String externalLinkOpenWebGlUrl, String externalLinkOpenMobileUrl, LocalizedString uiDisplayName, Boolean isCarWithAttackOffer, SpecialOfferOfferUiType? offerUiType, Boolean isFullScreenOffer, String uibackTexture, String uicharacterIconPath, LocalizedString buttonText)
		{
			this._id = id;
			this._activationCondition = Document.CreateFormula(activationCondition, (SyntaxTreeNode n) => new SpecialOfferActivationConditionExpression(n), "SpecialOffer", "ActivationCondition", this._id);
			this._duration = duration;
			this._delay = delay;
			this._isOneTime = isOneTime;
			this._specialOfferPurchase = specialOfferPurchase;
			this._inAppPurchase = inAppPurchase;
			this._startDate = startDate;
			this._externalLinkOpenWebGlUrl = externalLinkOpenWebGlUrl;
			this._externalLinkOpenMobileUrl = externalLinkOpenMobileUrl;
			this._uiDisplayName = uiDisplayName;
			this._isCarWithAttackOffer = isCarWithAttackOffer;
			this._offerUiType = offerUiType;
			this._isFullScreenOffer = isFullScreenOffer;
			this._uibackTexture = uibackTexture;
			this._uicharacterIconPath = uicharacterIconPath;
			this._buttonText = buttonText;
			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, System.String languageId)
		{
			if (gameData == null) throw new System.ArgumentNullException("gameData");
			if (languageId == null) throw new System.ArgumentNullException("languageId");

			this.SetLanguage(languageId);

			if (this._activationCondition != null)
			{
				this._activationCondition.Context.@this = this;
			}
		}

		protected internal override void SetLanguage(System.String languageId)
		{
			if (languageId == null) throw new System.ArgumentNullException("languageId");

			if (this._uiDisplayName != null)  this._uiDisplayName.SetLanguage(languageId);
			if (this._buttonText != null)  this._buttonText.SetLanguage(languageId);
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new System.ArgumentNullException("visitor");
			visitor.Visit(this);

			// if nested documents
			if (this._specialOfferPurchase != null)
			{
				this._specialOfferPurchase.Apply(visitor);
			}
			if (this._inAppPurchase != null)
			{
				this._inAppPurchase.Apply(visitor);
			}
		}

		public Boolean Equals(SpecialOffer other)
		{
			return Object.Equals(this, other);
		}

		public override Boolean Equals(Object value)
		{
			if (!(value is SpecialOffer)) return false;
			else if (Object.ReferenceEquals(this, value)) return true;
			else if (value == null) return false;
			var other = (SpecialOffer)value;
			return 
				this.GetHashCode() == other.GetHashCode() &&
				Document.AreEquals(this._id, other._id) &&
				Document.AreEquals(this._activationCondition, other._activationCondition) &&
				Document.AreEquals(this._duration, other._duration) &&
				Document.AreEquals(this._delay, other._delay) &&
				Document.AreEquals(this._isOneTime, other._isOneTime) &&
				Document.AreEquals(this._specialOfferPurchase, other._specialOfferPurchase) &&
				Document.AreEquals(this._inAppPurchase, other._inAppPurchase) &&
				Document.AreEquals(this._startDate, other._startDate) &&
				Document.AreEquals(this._externalLinkOpenWebGlUrl, other._externalLinkOpenWebGlUrl) &&
				Document.AreEquals(this._externalLinkOpenMobileUrl, other._externalLinkOpenMobileUrl) &&
				Document.AreEquals(this._uiDisplayName, other._uiDisplayName) &&
				Document.AreEquals(this._isCarWithAttackOffer, other._isCarWithAttackOffer) &&
				Document.AreEquals(this._offerUiType, other._offerUiType) &&
				Document.AreEquals(this._isFullScreenOffer, other._isFullScreenOffer) &&
				Document.AreEquals(this._uibackTexture, other._uibackTexture) &&
				Document.AreEquals(this._uicharacterIconPath, other._uicharacterIconPath) &&
				Document.AreEquals(this._buttonText, other._buttonText) &&
				true;
		}

		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as SpecialOffer);
		}

		public Int32 CompareTo(SpecialOffer other)
		{
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static Boolean operator ==(SpecialOffer value1, SpecialOffer value2)
		{
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(SpecialOffer value1, SpecialOffer value2)
		{
			return !Object.Equals(value1, value2);
		}

		Int32 ComputeHashCode()
		{
			return this.GetType().Name.GetHashCode() +
				Document.GetHashCodeFor(this._id) +
				Document.GetHashCodeFor(this._activationCondition) +
				Document.GetHashCodeFor(this._duration) +
				Document.GetHashCodeFor(this._delay) +
				Document.GetHashCodeFor(this._isOneTime) +
				Document.GetHashCodeFor(this._specialOfferPurchase) +
				Document.GetHashCodeFor(this._inAppPurchase) +
				Document.GetHashCodeFor(this._startDate) +
				Document.GetHashCodeFor(this._externalLinkOpenWebGlUrl) +
				Document.GetHashCodeFor(this._externalLinkOpenMobileUrl) +
				Document.GetHashCodeFor(this._uiDisplayName) +
				Document.GetHashCodeFor(this._isCarWithAttackOffer) +
				Document.GetHashCodeFor(this._offerUiType) +
				Document.GetHashCodeFor(this._isFullScreenOffer) +
				Document.GetHashCodeFor(this._uibackTexture) +
				Document.GetHashCodeFor(this._uicharacterIconPath) +
				Document.GetHashCodeFor(this._buttonText) +
				0;
		}

		public override String ToString()
		{
			var sb = new System.Text.StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Activation Condition: ").Append(this._activationCondition).Append(", ");
			sb.Append("Duration: ").Append(this._duration).Append(", ");
			sb.Append("Delay: ").Append(this._delay).Append(", ");
			sb.Append("Is One Time?: ").Append(this._isOneTime).Append(", ");
			sb.Append("Special Offer Purchase: ").Append(this._specialOfferPurchase).Append(", ");
			sb.Append("In App Purchase: ").Append(this._inAppPurchase).Append(", ");
			sb.Append("Start Date: ").Append(this._startDate).Append(", ");
			sb.Append("External Link Open Web Gl Url: ").Append(this._externalLinkOpenWebGlUrl).Append(", ");
			sb.Append("External Link Open Mobile Url: ").Append(this._externalLinkOpenMobileUrl).Append(", ");
			sb.Append("Ui Display Name: ").Append((String)this._uiDisplayName).Append(", ");
			sb.Append("Is Car With Attack Offer: ").Append(this._isCarWithAttackOffer).Append(", ");
			sb.Append("Offer Ui Type: ").Append(this._offerUiType).Append(", ");
			sb.Append("Is Full Screen Offer: ").Append(this._isFullScreenOffer).Append(", ");
			sb.Append("UIBack Texture: ").Append(this._uibackTexture).Append(", ");
			sb.Append("UICharacter Icon Path: ").Append(this._uicharacterIconPath).Append(", ");
			sb.Append("Button Text: ").Append((String)this._buttonText).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

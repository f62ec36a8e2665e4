namespace Evrino.MadDogs.GameParameters
{
    using GameDevWare.Dynamic.Expressions;
    using System;
    using System.Linq;
    using System.Security;
    using System.Text;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public sealed class
        OfferUiShowSettings : Document, IEquatable<OfferUiShowSettings>, IComparable,
        IComparable<OfferUiShowSettings>
    {

        #region Fields

        readonly int hashCode;
        private readonly int _id;
        private readonly OfferRule _vip;
        private readonly OfferRule _car;
        private readonly OfferRule _itemPack;
        private readonly OfferRule _infinityMedKit;
        private readonly OfferRule _squad;
        private readonly OfferRule _character;
        private readonly OfferRule _crossPromo;
        private readonly TimeSpan _timeBetweenSameOffer;
        private readonly TimeSpan _timeBetweenDifferentOffers;
        #endregion

        #region Properties


        public int Id { get { return _id; } }

        public OfferRule Vip { get { return _vip; } }

        public OfferRule Car { get { return _car; } }

        public OfferRule ItemPack { get { return _itemPack; } }

        public OfferRule InfinityMedKit { get { return _infinityMedKit; } }

        public OfferRule Squad { get { return _squad; } }

        public OfferRule Character { get { return _character; } }

        public OfferRule CrossPromo { get { return _crossPromo; } }

        public TimeSpan TimeBetweenSameOffer { get { return _timeBetweenSameOffer; } }

        public TimeSpan TimeBetweenDifferentOffers { get { return _timeBetweenDifferentOffers; } }

        #endregion Properties

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public OfferUiShowSettings(int id, OfferRule vip, OfferRule car, OfferRule itemPack, OfferRule infinityMedKit, OfferRule squad, OfferRule character, OfferRule crossPromo, TimeSpan timeBetweenSameOffer, TimeSpan timeBetweenDifferentOffers)
        {
            _id = id;
            _vip = vip;
            _car = car;
            _itemPack = itemPack;
            _infinityMedKit = infinityMedKit;
            _squad = squad;
            _character = character;
            _crossPromo = crossPromo;
            _timeBetweenSameOffer = timeBetweenSameOffer;
            _timeBetweenDifferentOffers = timeBetweenDifferentOffers;
            this.hashCode = ComputeHashCode();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            this.SetLanguage(languageId);

        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");

        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException("visitor");

            visitor.Visit(this);
            if (_vip != null) { _vip.Apply(visitor); }
            if (_car != null) { _car.Apply(visitor); }
            if (_itemPack != null) { _itemPack.Apply(visitor); }
            if (_infinityMedKit != null) { _infinityMedKit.Apply(visitor); }
            if (_squad != null) { _squad.Apply(visitor); }
            if (_character != null) { _character.Apply(visitor); }
            if (_crossPromo != null) { _crossPromo.Apply(visitor); }
        }


        #region Equality Members

        ///<inheritdoc/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public bool Equals(OfferUiShowSettings other)
        {
            return Equals(((object)other));
        }

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override bool Equals(object value)
        {
            if (value is OfferUiShowSettings == false) return false;

            if (ReferenceEquals(this, value)) return true;
            if (value == null) return false;
            var instance = (OfferUiShowSettings)value;

            return this.GetHashCode() == instance.GetHashCode() &&
                AreEquals(_id, instance._id) &&
            AreEquals(_vip, instance._vip) &&
            AreEquals(_car, instance._car) &&
            AreEquals(_itemPack, instance._itemPack) &&
            AreEquals(_infinityMedKit, instance._infinityMedKit) &&
            AreEquals(_squad, instance._squad) &&
            AreEquals(_character, instance._character) &&
            AreEquals(_crossPromo, instance._crossPromo) &&
            AreEquals(_timeBetweenSameOffer, instance._timeBetweenSameOffer) &&
            AreEquals(_timeBetweenDifferentOffers, instance._timeBetweenDifferentOffers);
        }
        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        #endregion Equality Members

        #region Comparison

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as OfferUiShowSettings);
        }

        ///<inheritdoc/>
        public int CompareTo(OfferUiShowSettings other)
        {
            if (other == (OfferUiShowSettings)null) return 1; return this.Id.CompareTo(other.Id);
        }
        #endregion Comparison


        #region Operators

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public static bool operator ==(OfferUiShowSettings value1, OfferUiShowSettings value2)
        {
            return Object.Equals((Object)value1, (Object)value2);
        }
        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public static bool operator !=(OfferUiShowSettings value1, OfferUiShowSettings value2)
        {
            return !Object.Equals((Object)value1, (Object)value2);
        }

        #endregion Operators

        #region Helper Methods

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        private int ComputeHashCode()
        {
            unchecked
            {
                return this.GetType().Name.GetHashCode() +
                    +GetHashCodeFor(_id) +
                    GetHashCodeFor(_vip) +
                    GetHashCodeFor(_car) +
                    GetHashCodeFor(_itemPack) +
                    GetHashCodeFor(_infinityMedKit) +
                    GetHashCodeFor(_squad) +
                    GetHashCodeFor(_character) +
                    GetHashCodeFor(_crossPromo) +
                    GetHashCodeFor(_timeBetweenSameOffer) +
                    GetHashCodeFor(_timeBetweenDifferentOffers);
            }
        }

        /// <inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override string ToString()
        {
            var str = new StringBuilder();
            str.Append("Id: ").Append(_id).Append(", ");
            str.Append("Vip: ").Append(_vip).Append(", ");
            str.Append("Car: ").Append(_car).Append(", ");
            str.Append("Item Pack: ").Append(_itemPack).Append(", ");
            str.Append("Infinity Med Kit: ").Append(_infinityMedKit).Append(", ");
            str.Append("Squad: ").Append(_squad).Append(", ");
            str.Append("Character: ").Append(_character).Append(", ");
            str.Append("Cross Promo: ").Append(_crossPromo).Append(", ");
            str.Append("Time Between Same Offer: ").Append(_timeBetweenSameOffer).Append(", ");
            str.Append("Time Between Different Offers: ").Append(_timeBetweenDifferentOffers).Append(", ");

            // Remove the final delimiter
            if (str.Length > 2) str.Length -= 2;
            return str.ToString();
        }

        #endregion Helper Methods
    }
}

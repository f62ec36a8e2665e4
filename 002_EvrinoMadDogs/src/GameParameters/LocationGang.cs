using System;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class LocationGang : Document, IEquatable<LocationGang>, IComparable, IComparable<LocationGang>
    {
        readonly int hashCode;

        readonly string _id;
        public string Id { get { return _id; } }

        readonly DocumentReference<CarTemplate> _gangCar;
        public CarTemplate GangCar { get { return _gangCar != null ? _gangCar.Value : null; } }

        readonly ReadOnlyList<DocumentReference<PlaycardTemplate>> _gang;
        ReadOnlyList<PlaycardTemplate> _gang_Dereferenced;
        public ReadOnlyList<PlaycardTemplate> Gang { get { return Document.DereferenceCollection(_gang, ref _gang_Dereferenced); } }

        readonly ItemTemplate _gangItem;
        public ItemTemplate GangItem { get { return _gangItem; } }

        readonly DocumentReference<PlaycardSkinSet> _linkiedDefaultTribe;
        public PlaycardSkinSet LinkiedDefaultTribe { get { return _linkiedDefaultTribe != null ? _linkiedDefaultTribe.Value : null; } }

        readonly bool _isPublished;
        public Boolean IsPublished { get { return _isPublished; } }

        public LocationGang(string id, DocumentReference<CarTemplate> gangCar, ReadOnlyList<DocumentReference<PlaycardTemplate>> gang, ItemTemplate gangItem, DocumentReference<PlaycardSkinSet> linkiedDefaultTribe, bool isPublished)
        {
            this._id = id;
            this._gangCar = gangCar;
            this._gang = gang;
            Document.EmptyIfNull(ref _gang);

            this._gangItem = gangItem;
            this._linkiedDefaultTribe = linkiedDefaultTribe;
            this._isPublished = isPublished;
            this.hashCode = ComputeHashCode();
        }

        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");

            this.SetLanguage(languageId);

            if (this._gangCar != null)
            {
                this._gangCar.Resolve(gameData.FindDocument);
            }
            foreach (var __item in _gang)
            {
                __item.Resolve(gameData.FindDocument);
            }
            if (this._linkiedDefaultTribe != null)
            {
                this._linkiedDefaultTribe.Resolve(gameData.FindDocument);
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
            if (this._gangItem != null)
            {
                this._gangItem.Apply(visitor);
            }
        }

        public bool Equals(LocationGang other)
        {
            return this.Equals((object)other);
        }

        public override bool Equals(object value)
        {
            if (!(value is LocationGang)) return false;
            else if (ReferenceEquals(this, value)) return true;
            else if (value == null) return false;
            else
            {
                var other = (LocationGang)value;
                var hashCode1 = this.GetHashCode();
                var hashCode2 = other.GetHashCode();
                return hashCode1 == hashCode2
                    && AreEquals<String>(this._id, other._id)
                    && AreEquals<DocumentReference<CarTemplate>>(this._gangCar, other._gangCar)
                    && AreEquals<DocumentReference<PlaycardTemplate>>(this._gang, other._gang)
                    && AreEquals<ItemTemplate>(this._gangItem, other._gangItem)
                    && AreEquals<DocumentReference<PlaycardSkinSet>>(this._linkiedDefaultTribe, other._linkiedDefaultTribe)
                    && AreEquals<Boolean>(this._isPublished, other._isPublished);
            }
        }

        public override int GetHashCode()
        {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as LocationGang);
        }

        public int CompareTo(LocationGang other)
        {
            if (other == (LocationGang)null) return 1;
            else return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        public static bool operator ==(LocationGang value1, LocationGang value2)
        {
            return Object.Equals(value1, value2);
        }

        public static bool operator !=(LocationGang value1, LocationGang value2)
        {
            return !Object.Equals(value1, value2);
        }

        private int ComputeHashCode()
        {
            return this.GetType().Name.GetHashCode()
                 + GetHashCodeFor<String>(this._id)
                 + GetHashCodeFor<DocumentReference<CarTemplate>>(this._gangCar)
                 + GetHashCodeFor<DocumentReference<PlaycardTemplate>>(this._gang)
                 + GetHashCodeFor<ItemTemplate>(this._gangItem)
                 + GetHashCodeFor<DocumentReference<PlaycardSkinSet>>(this._linkiedDefaultTribe)
                 + GetHashCodeFor<Boolean>(this._isPublished);
        }

        public override string ToString()
        {
            var strBuilder = new StringBuilder();
            strBuilder.Append("Id: ").Append(this._id).Append(", ");
            strBuilder.Append("Gang Car: ").Append(this._gangCar).Append(", ");
            strBuilder.Append("Gang: ").Append(this._gang).Append(", ");
            strBuilder.Append("Gang Item: ").Append(this._gangItem).Append(", ");
            strBuilder.Append("Linkied Default Tribe: ").Append(this._linkiedDefaultTribe).Append(", ");
            strBuilder.Append("Is Published: ").Append(this._isPublished).Append(", ");
            if (strBuilder.Length > 2) strBuilder.Length -= 2;
            return strBuilder.ToString();
        }
    }
}

using System;
using System.CodeDom.Compiler;


namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed partial class MultiplayerMap : Document, IEquatable<MultiplayerMap>, IComparable, IComparable<MultiplayerMap>
    {
        readonly int hashCode;

        public string Id {
            get { return this._id; }
        }
        readonly string _id;

        public string Title {
            get { return this._title != default(LocalizedString) ? this._title.Value : default(string); }
        }
        readonly LocalizedString _title;

        public ReadOnlyList<StuffRollTemplate> Stuff {
            get { return this._stuff; }
        }
        readonly ReadOnlyList<StuffRollTemplate> _stuff;

        public int MaxStuffItems {
            get { return this._maxStuffItems; }
        }
        readonly int _maxStuffItems;

        public Map Map {
            get { return this._map; }
        }
        readonly Map _map;

        public ReadOnlyList<AbilityTemplate> Abilities {
            get { return this._abilities; }
        }
        readonly ReadOnlyList<AbilityTemplate> _abilities;


        public MultiplayerMap(string id, LocalizedString title, ReadOnlyList<StuffRollTemplate> stuff, int maxStuffItems, Map map, ReadOnlyList<AbilityTemplate> abilities)
        {
            this._id = id;
            this._title = title;
            this._stuff = stuff;
            Document.EmptyIfNull(ref this._stuff);
            this._maxStuffItems = maxStuffItems;
            this._map = map;
            this._abilities = abilities;
            Document.EmptyIfNull(ref this._abilities);

            this.hashCode = this.ComputeHashCode();
        }



        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");


            this.SetLanguage(languageId);

        }

        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");



            if (this._title != default(LocalizedString)) this._title.SetLanguage(languageId);
        }

        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new System.ArgumentNullException("visitor");

            visitor.Visit(this);

            for (int i = 0; i < this._stuff.Count; i++)
            {
                this._stuff[i].Apply(visitor);
            }

            if (this._map != default(Map))
            {
                this._map.Apply(visitor);
            }

            for (int i = 0; i < this._abilities.Count; i++)
            {
                this._abilities[i].Apply(visitor);
            }
        }

        public bool Equals(MultiplayerMap other)
        {
            return this.Equals((object)other);
        }
        public override bool Equals(object value)
        {
            if (!(value is MultiplayerMap)) return false;
            else if ((object)this == value) return true;
            else if (value == null) return false;
            else
            {
                var other = (MultiplayerMap)value;
                return this.GetHashCode() == other.GetHashCode() &&
                    AreEquals(this._id, other._id) &&
                    AreEquals(this._title, other._title) &&
                    AreEquals(this._stuff, other._stuff) &&
                    AreEquals(this._maxStuffItems, other._maxStuffItems) &&
                    AreEquals(this._map, other._map) &&
                    AreEquals(this._abilities, other._abilities) &&
                true;
            }
        }
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as MultiplayerMap);
        }
        public int CompareTo(MultiplayerMap other)
        {
            if (other == default(MultiplayerMap)) return 1;
            else return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        public static bool operator ==(MultiplayerMap value1, MultiplayerMap value2)
        {
            return object.Equals(value1, value2);
        }
        public static bool operator !=(MultiplayerMap value1, MultiplayerMap value2)
        {
            return !object.Equals(value1, value2);
        }
        int ComputeHashCode()
        {
            return
                this.GetType().Name.GetHashCode() +
                GetHashCodeFor(this._id) +
                GetHashCodeFor(this._title) +
                GetHashCodeFor(this._stuff) +
                GetHashCodeFor(this._maxStuffItems) +
                GetHashCodeFor(this._map) +
                GetHashCodeFor(this._abilities) +
            0;
        }

        public override string ToString()
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("Id: ").Append(this._id).Append(", ");
            stringBuilder.Append("Title: ").Append((string)this._title).Append(", ");
            stringBuilder.Append("Stuff: ").Append(this._stuff).Append(", ");
            stringBuilder.Append("Max Stuff Items: ").Append(this._maxStuffItems).Append(", ");
            stringBuilder.Append("Map: ").Append(this._map).Append(", ");
            stringBuilder.Append("Abilities: ").Append(this._abilities).Append(", ");
            if (stringBuilder.Length > 2) stringBuilder.Length -= 2;
            return stringBuilder.ToString();
        }
    } // MultiplayerMap

}

namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.CodeDom.Compiler;
    using System.Text;

    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class TutorialBattlePlaycardInfo
        : Document,
            IEquatable<TutorialBattlePlaycardInfo>,
            IComparable,
            IComparable<TutorialBattlePlaycardInfo>
    {
        private readonly int hashCode;

        private readonly string _id;

        private readonly DocumentReference<PlaycardTemplate> _playcard;
        private readonly DocumentReference<UtilityItemTemplate> _utility;
        private readonly DocumentReference<ArmorItemTemplate> _armor;
        private readonly DocumentReference<AmmoItemTemplate> _ammo;

        private readonly int _xpos;
        private readonly int _ypos;

        public string Id
        {
            get
            {
                return this._id;
            }
        }

        public PlaycardTemplate Playcard
        {
            get
            {
                return this._playcard != null
                    ? this._playcard.Value
                    : null;
            }
        }

        public int XPos
        {
            get
            {
                return this._xpos;
            }
        }

        public int YPos
        {
            get
            {
                return this._ypos;
            }
        }

        public UtilityItemTemplate Utility
        {
            get
            {
                return this._utility != null
                    ? this._utility.Value
                    : null;
            }
        }

        public ArmorItemTemplate Armor
        {
            get
            {
                return this._armor != null
                    ? this._armor.Value
                    : null;
            }
        }

        public AmmoItemTemplate Ammo
        {
            get
            {
                return this._ammo != null
                    ? this._ammo.Value
                    : null;
            }
        }

        public TutorialBattlePlaycardInfo(string id,
            DocumentReference<PlaycardTemplate> playcard,
            int xpos,
            int ypos,
            DocumentReference<UtilityItemTemplate> utility,
            DocumentReference<ArmorItemTemplate> armor,
            DocumentReference<AmmoItemTemplate> ammo)
        {
            this._id = id;
            this._playcard = playcard;
            this._xpos = xpos;
            this._ypos = ypos;
            this._utility = utility;
            this._armor = armor;
            this._ammo = ammo;

            this.hashCode = this.ComputeHashCode();
        }

        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null)
                throw new ArgumentNullException("gameData");
            if (languageId == null)
                throw new ArgumentNullException("languageId");

            this.SetLanguage(languageId);

            if (this._playcard != null)
            {
                this._playcard.Resolve(gameData.FindDocument);
            }

            if (this._utility != null)
            {
                this._utility.Resolve(gameData.FindDocument);
            }

            if (this._armor != null)
            {
                this._armor.Resolve(gameData.FindDocument);
            }

            if (this._ammo != null)
            {
                this._ammo.Resolve(gameData.FindDocument);
            }
        }

        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null)
                throw new ArgumentNullException("languageId");
        }

        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null)
                throw new ArgumentNullException("visitor");

            visitor.Visit(this);
        }

        public bool Equals(TutorialBattlePlaycardInfo other)
        {
            return this.Equals((object)other);
        }

        public override bool Equals(object value)
        {
            if (!(value is TutorialBattlePlaycardInfo))
                return false;
            if (ReferenceEquals(this, value))
                return true;
            if (value == null)
                return false;

            var other = (TutorialBattlePlaycardInfo)value;

            return this.GetHashCode() == other.GetHashCode() && AreEquals(this._id, other._id)
                && AreEquals(this._playcard, other._playcard) && AreEquals(this._xpos, other._xpos) && AreEquals(this._ypos, other._ypos)
                && AreEquals(this._utility, other._utility) && AreEquals(this._armor, other._armor) && AreEquals(this._ammo, other._ammo);
        }

        public override int GetHashCode()
        {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj)
        {
            return this.CompareTo(obj as TutorialBattlePlaycardInfo);
        }

        public int CompareTo(TutorialBattlePlaycardInfo other)
        {
            if (other == (TutorialBattlePlaycardInfo)null)
                return 1;

            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        public static bool operator==(TutorialBattlePlaycardInfo value1, TutorialBattlePlaycardInfo value2)
        {
            return object.Equals(value1, value2);
        }

        public static bool operator!=(TutorialBattlePlaycardInfo value1, TutorialBattlePlaycardInfo value2)
        {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode()
        {
            return (this.GetType().Name.GetHashCode() + GetHashCodeFor(this._id)
                + GetHashCodeFor(this._playcard) + GetHashCodeFor(this._xpos) + GetHashCodeFor(this._ypos)
                + GetHashCodeFor(this._utility) + GetHashCodeFor(this._armor) + GetHashCodeFor(this._ammo));
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Id: ").Append(this._id).Append(", ");
            stringBuilder.Append("Playcard: ").Append(this._playcard).Append(", ");
            stringBuilder.Append("XPos: ").Append(this._xpos).Append(", ");
            stringBuilder.Append("YPos: ").Append(this._ypos).Append(", ");
            stringBuilder.Append("Utility: ").Append(this._utility).Append(", ");
            stringBuilder.Append("Armor: ").Append(this._armor).Append(", ");
            stringBuilder.Append("Ammo: ").Append(this._ammo).Append(", ");
            if (stringBuilder.Length > 2)
                stringBuilder.Length -= 2;
            return stringBuilder.ToString();
        }
    }
}

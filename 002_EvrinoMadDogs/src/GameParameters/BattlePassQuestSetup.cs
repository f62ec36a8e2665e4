/*
 * Holds one day's battle-pass quest setup: an integer id and day, plus five references to other
 * documents, the battle pass and four quests. The constructor stores the references unresolved and
 * caches a hash. Init later resolves each non-null reference through GameData.FindDocument, and
 * the getters then return the documents found. Equality, hashing and ToString use all stored
 * fields, while ordering uses only Id.
 */
using GameDevWare.Dynamic.Expressions;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public sealed class BattlePassQuestSetup : Document, IEquatable<BattlePassQuestSetup>, IComparable, IComparable<BattlePassQuestSetup> {
        /// <summary>
        /// Set once at the end of the constructor; every field it covers is readonly, so the value
        /// stays valid for the object's whole life.
        /// </summary>
        private readonly int hashCode;
        private readonly int _id;
        /// <summary>
        /// References stay unresolved until Init; when a reference is null, the matching getter
        /// returns null instead of reading Value.
        /// </summary>
        private readonly DocumentReference<BattlePass> _battlePass;
        private readonly int _day;
        private readonly DocumentReference<BattlePassQuest> _globalQuest;
        private readonly DocumentReference<BattlePassQuest> _easyQuest;
        private readonly DocumentReference<BattlePassQuest> _mediumQuest;
        private readonly DocumentReference<BattlePassQuest> _hardQuest;

        public int Id {
            get { return _id; }
        }


        public BattlePass BattlePass {
            get { return _battlePass != null ? _battlePass.Value : null; }        
        }


        public int Day {
            get { return _day; }
        }


        public BattlePassQuest GlobalQuest {
            get { return _globalQuest != null ? _globalQuest.Value : null; }        
        }


        public BattlePassQuest EasyQuest {
            get { return _easyQuest != null ? _easyQuest.Value : null; }        
        }


        public BattlePassQuest MediumQuest {
            get { return _mediumQuest != null ? _mediumQuest.Value : null; }        
        }


        public BattlePassQuest HardQuest {
            get { return _hardQuest != null ? _hardQuest.Value : null; }        
        }

        public BattlePassQuestSetup(int id, DocumentReference<BattlePass> battlePass, int day, DocumentReference<BattlePassQuest> globalQuest, DocumentReference<BattlePassQuest> easyQuest, DocumentReference<BattlePassQuest> mediumQuest, DocumentReference<BattlePassQuest> hardQuest) {
            this._id = id;
            this._battlePass = battlePass;
            this._day = day;
            this._globalQuest = globalQuest;
            this._easyQuest = easyQuest;
            this._mediumQuest = mediumQuest;
            this._hardQuest = hardQuest;
            // Must stay the last statement: ComputeHashCode reads every field, so calling it
            // before an assignment would hash that field's default value.
            this.hashCode = this.ComputeHashCode();
        }
    
        /// <summary>
        /// Resolves the stored references against the loaded game data and skips each null one, so
        /// a setup with no hard quest still initializes and HardQuest returns null.
        /// </summary>
        protected internal override void Init(GameData gameData, string languageId) {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            
            // SetLanguage only rejects null; no field here depends on the language.
            this.SetLanguage(languageId);
            if (this._battlePass != null) {
                this._battlePass.Resolve(gameData.FindDocument);
            }
            if (this._globalQuest != null) {
                this._globalQuest.Resolve(gameData.FindDocument);
            }
            if (this._easyQuest != null) {
                this._easyQuest.Resolve(gameData.FindDocument);
            }
            if (this._mediumQuest != null) {
                this._mediumQuest.Resolve(gameData.FindDocument);
            }
            if (this._hardQuest != null) {
                this._hardQuest.Resolve(gameData.FindDocument);
            }
        }

        protected internal override void SetLanguage(string languageId) {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }

        /// <summary>
        /// Visits only this document; the battle pass and quests are separate documents reached
        /// through references, so they are not walked from here.
        /// </summary>
        protected internal override void Apply(GameData.Visitor visitor) {
            if (visitor == null) throw new ArgumentNullException("visitor");
            
            visitor.Visit(this);
        }

        public bool Equals(BattlePassQuestSetup other) {
            // Goes through the object overload so both Equals forms follow one set of rules.
            return this.Equals((object)other);
        }

        public override bool Equals(object value) {
            // The is test also returns false for null and for any value of another type.
            if (!(value is BattlePassQuestSetup)) return false;
            if (object.ReferenceEquals(this, value)) return true;
            if (value == null) return false;

            var casted = (BattlePassQuestSetup)value;
            // The cached hashes are compared first, so most unequal pairs are rejected before the
            // seven fields are compared.
            return this.GetHashCode() == casted.GetHashCode() &&
                   Document.AreEquals(this._id, casted._id) &&
                   Document.AreEquals(this._battlePass, casted._battlePass) &&
                   Document.AreEquals(this._day, casted._day) &&
                   Document.AreEquals(this._globalQuest, casted._globalQuest) &&
                   Document.AreEquals(this._easyQuest, casted._easyQuest) &&
                   Document.AreEquals(this._mediumQuest, casted._mediumQuest) &&
                   Document.AreEquals(this._hardQuest, casted._hardQuest);
        }

        public override int GetHashCode() {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj) {
            return this.CompareTo(obj as BattlePassQuestSetup);
        }

        /// <summary>
        /// Orders by Id only, so two setups with the same Id but different quests compare as 0
        /// while Equals returns false. A null other gives 1, and the non-generic CompareTo turns an
        /// object of another type into null through as, which also gives 1.
        /// </summary>
        public int CompareTo(BattlePassQuestSetup other) {
            if (other == (BattlePassQuestSetup)null) return 1;

            return this.Id.CompareTo(other.Id);
        }

        public static bool operator ==(BattlePassQuestSetup value1, BattlePassQuestSetup value2) {
            // object.Equals returns true for two nulls and false when only one is null; otherwise
            // it calls the overridden Equals.
            return object.Equals(value1, value2);
        }
        public static bool operator !=(BattlePassQuestSetup value1, BattlePassQuestSetup value2) {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode() {
            // Adds the type name's hash to one hash per field; addition ignores order, so swapping
            // the easy and medium quest references gives the same sum, and Equals still tells them
            // apart.
            return (this.GetType().Name.GetHashCode()
                    + Document.GetHashCodeFor(this._id)
                    + Document.GetHashCodeFor(this._battlePass)
                    + Document.GetHashCodeFor(this._day)
                    + Document.GetHashCodeFor(this._globalQuest)
                    + Document.GetHashCodeFor(this._easyQuest)
                    + Document.GetHashCodeFor(this._mediumQuest)
                    + Document.GetHashCodeFor(this._hardQuest));
        }        

        /// <summary>
        /// Appends each label and value followed by ", ", then cuts the last two characters, so Id
        /// 7 and Day 3 give "Id: 7, Battle Pass: …, Day: 3, … Hard Quest: …" with no trailing
        /// separator. The reference objects are appended, not the resolved documents.
        /// </summary>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("Id: ").Append(this._id).Append(", ");
            sb.Append("Battle Pass: ").Append(this._battlePass).Append(", ");
            sb.Append("Day: ").Append(this._day).Append(", ");
            sb.Append("Global Quest: ").Append(this._globalQuest).Append(", ");
            sb.Append("Easy Quest: ").Append(this._easyQuest).Append(", ");
            sb.Append("Medium Quest: ").Append(this._mediumQuest).Append(", ");
            sb.Append("Hard Quest: ").Append(this._hardQuest).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }

    }
}

/*
 * Holds the tunable numbers for training: experience per hour, the length of advertisement
 * training and how many are allowed per period, the hourly and speed-up costs, slot limits, a
 * platforms string, and a formula for the real-money cost of unlocking a slot. The constructor
 * builds the formula from a dictionary through Document.CreateFormula and caches a hash over every
 * field. Init then binds the formula's context to this document, so Init must run before
 * evaluation if the expression reads from this. Apply walks this document and then the two
 * embedded cost items.
 */
using GameDevWare.Dynamic.Expressions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public sealed class TrainingSettings : Document, IEquatable<TrainingSettings>, IComparable, IComparable<TrainingSettings> {
        private readonly int hashCode;
        private readonly int _id;
        private readonly int _experiencePerHour;
        private readonly int _advertisementTrainingLength;
        /// <summary>
        /// The two costs are embedded values, not references: Apply visits them and Init never
        /// resolves them.
        /// </summary>
        private readonly ItemWithQuantity _hourTrainingCost;
        private readonly ItemWithQuantity _hourTrainingSpeedupCost;
        private readonly int _maximumSlotsNumber;
        private readonly int _freeSlots;
        /// <summary>
        /// May be null, as Init checks; when present it is built once in the constructor and bound
        /// to this document in Init.
        /// </summary>
        private readonly TrainingSettingsUnlockSlotRealMoneyCostFormulaExpression _unlockSlotRealMoneyCostFormula;
        private readonly int _numberAdvertisementTrainingPerPeriod;
        private readonly System.TimeSpan _advertisementTrainingUpdatePeriod;
        /// <summary>
        /// Kept as one raw string; nothing here splits or parses it.
        /// </summary>
        private readonly string _platforms;

        public int Id {
            get { return _id; }
        }


        public int ExperiencePerHour {
            get { return _experiencePerHour; }
        }


        public int AdvertisementTrainingLength {
            get { return _advertisementTrainingLength; }
        }


        public ItemWithQuantity HourTrainingCost {
            get { return _hourTrainingCost; }
        }


        public ItemWithQuantity HourTrainingSpeedupCost {
            get { return _hourTrainingSpeedupCost; }
        }


        public int MaximumSlotsNumber {
            get { return _maximumSlotsNumber; }
        }


        public int FreeSlots {
            get { return _freeSlots; }
        }


        public TrainingSettingsUnlockSlotRealMoneyCostFormulaExpression UnlockSlotRealMoneyCostFormula {
            get { return _unlockSlotRealMoneyCostFormula; }
        }


        public int NumberAdvertisementTrainingPerPeriod {
            get { return _numberAdvertisementTrainingPerPeriod; }
        }


        public System.TimeSpan AdvertisementTrainingUpdatePeriod {
            get { return _advertisementTrainingUpdatePeriod; }
        }


        public string Platforms {
            get { return _platforms; }
        }

        /// <summary>
        /// The formula arrives as a Dictionary&lt;string, Object&gt; and is turned into an
        /// expression object, so the dictionary itself is not stored.
        /// </summary>
        public TrainingSettings(int id, int experiencePerHour, int advertisementTrainingLength, ItemWithQuantity hourTrainingCost, ItemWithQuantity hourTrainingSpeedupCost, int maximumSlotsNumber, int freeSlots, System.Collections.Generic.Dictionary<string, Object> unlockSlotRealMoneyCostFormula, int numberAdvertisementTrainingPerPeriod, System.TimeSpan advertisementTrainingUpdatePeriod, string platforms) {
            this._id = id;
            this._experiencePerHour = experiencePerHour;
            this._advertisementTrainingLength = advertisementTrainingLength;
            this._hourTrainingCost = hourTrainingCost;
            this._hourTrainingSpeedupCost = hourTrainingSpeedupCost;
            this._maximumSlotsNumber = maximumSlotsNumber;
            this._freeSlots = freeSlots;
            // The lambda wraps the parsed SyntaxTreeNode in the typed expression class, and the
            // type name, property name and _id are passed along. _id must already be set at this
            // point, or CreateFormula would receive 0.
            this._unlockSlotRealMoneyCostFormula = Document.CreateFormula(unlockSlotRealMoneyCostFormula, (SyntaxTreeNode n) => new TrainingSettingsUnlockSlotRealMoneyCostFormulaExpression(n), "TrainingSettings", "UnlockSlotRealMoneyCostFormula", this._id);
            this._numberAdvertisementTrainingPerPeriod = numberAdvertisementTrainingPerPeriod;
            this._advertisementTrainingUpdatePeriod = advertisementTrainingUpdatePeriod;
            this._platforms = platforms;
            // Runs after every field, the formula included, has been set.
            this.hashCode = this.ComputeHashCode();
        }
    
        protected internal override void Init(GameData gameData, string languageId) {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            
            this.SetLanguage(languageId);
            if (this._unlockSlotRealMoneyCostFormula != null) {
                // Sets the expression context's this member to the current document; the @ only
                // lets the keyword serve as a member name.
                this._unlockSlotRealMoneyCostFormula.Context.@this = this;
            }
        }

        protected internal override void SetLanguage(string languageId) {
            if (languageId == null) throw new ArgumentNullException("languageId");
        }

        protected internal override void Apply(GameData.Visitor visitor) {
            if (visitor == null) throw new ArgumentNullException("visitor");
            
            // Visits this document first, then each non-null cost item in order, the hourly cost
            // before the speed-up cost; the formula is not visited.
            visitor.Visit(this);
            if (this._hourTrainingCost != null) {
                this._hourTrainingCost.Apply(visitor);
            }
            if (this._hourTrainingSpeedupCost != null) {
                this._hourTrainingSpeedupCost.Apply(visitor);
            }
        }

        public bool Equals(TrainingSettings other) {
            return this.Equals((object)other);
        }

        public override bool Equals(object value) {
            if (!(value is TrainingSettings)) return false;
            if (object.ReferenceEquals(this, value)) return true;
            if (value == null) return false;

            var casted = (TrainingSettings)value;
            // After the cached hashes match, compares all eleven fields in declaration order; the
            // formula is passed to Document.AreEquals as an object.
            return this.GetHashCode() == casted.GetHashCode() &&
                   Document.AreEquals(this._id, casted._id) &&
                   Document.AreEquals(this._experiencePerHour, casted._experiencePerHour) &&
                   Document.AreEquals(this._advertisementTrainingLength, casted._advertisementTrainingLength) &&
                   Document.AreEquals(this._hourTrainingCost, casted._hourTrainingCost) &&
                   Document.AreEquals(this._hourTrainingSpeedupCost, casted._hourTrainingSpeedupCost) &&
                   Document.AreEquals(this._maximumSlotsNumber, casted._maximumSlotsNumber) &&
                   Document.AreEquals(this._freeSlots, casted._freeSlots) &&
                   Document.AreEquals(this._unlockSlotRealMoneyCostFormula, casted._unlockSlotRealMoneyCostFormula) &&
                   Document.AreEquals(this._numberAdvertisementTrainingPerPeriod, casted._numberAdvertisementTrainingPerPeriod) &&
                   Document.AreEquals(this._advertisementTrainingUpdatePeriod, casted._advertisementTrainingUpdatePeriod) &&
                   Document.AreEquals(this._platforms, casted._platforms);
        }

        public override int GetHashCode() {
            return this.hashCode;
        }

        int IComparable.CompareTo(object obj) {
            return this.CompareTo(obj as TrainingSettings);
        }

        /// <summary>
        /// Orders by the integer Id; a null other gives 1, and through IComparable an object of
        /// another type becomes null and also gives 1.
        /// </summary>
        public int CompareTo(TrainingSettings other) {
            if (other == (TrainingSettings)null) return 1;

            return this.Id.CompareTo(other.Id);
        }

        public static bool operator ==(TrainingSettings value1, TrainingSettings value2) {
            return object.Equals(value1, value2);
        }
        public static bool operator !=(TrainingSettings value1, TrainingSettings value2) {
            return !object.Equals(value1, value2);
        }

        private int ComputeHashCode() {
            // Sums the type name hash with one hash per field, the formula and the TimeSpan
            // included. Addition ignores order, so swapping ExperiencePerHour and FreeSlots, for
            // example 60 and 2 to 2 and 60, gives the same sum, while Equals still tells the two
            // apart.
            return (this.GetType().Name.GetHashCode()
                    + Document.GetHashCodeFor(this._id)
                    + Document.GetHashCodeFor(this._experiencePerHour)
                    + Document.GetHashCodeFor(this._advertisementTrainingLength)
                    + Document.GetHashCodeFor(this._hourTrainingCost)
                    + Document.GetHashCodeFor(this._hourTrainingSpeedupCost)
                    + Document.GetHashCodeFor(this._maximumSlotsNumber)
                    + Document.GetHashCodeFor(this._freeSlots)
                    + Document.GetHashCodeFor(this._unlockSlotRealMoneyCostFormula)
                    + Document.GetHashCodeFor(this._numberAdvertisementTrainingPerPeriod)
                    + Document.GetHashCodeFor(this._advertisementTrainingUpdatePeriod)
                    + Document.GetHashCodeFor(this._platforms));
        }        

        /// <summary>
        /// Lists all eleven fields; the formula and the two cost items print through their own
        /// ToString, and the final ", " is cut off.
        /// </summary>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("Id: ").Append(this._id).Append(", ");
            sb.Append("Experience Per Hour: ").Append(this._experiencePerHour).Append(", ");
            sb.Append("Advertisement Training Length: ").Append(this._advertisementTrainingLength).Append(", ");
            sb.Append("Hour Training Cost: ").Append(this._hourTrainingCost).Append(", ");
            sb.Append("Hour Training Speedup Cost: ").Append(this._hourTrainingSpeedupCost).Append(", ");
            sb.Append("Maximum Slots Number: ").Append(this._maximumSlotsNumber).Append(", ");
            sb.Append("Free Slots: ").Append(this._freeSlots).Append(", ");
            sb.Append("Unlock Slot Real Money Cost Formula: ").Append(this._unlockSlotRealMoneyCostFormula).Append(", ");
            sb.Append("Number Advertisement Training Per Period: ").Append(this._numberAdvertisementTrainingPerPeriod).Append(", ");
            sb.Append("Advertisement Training Update Period: ").Append(this._advertisementTrainingUpdatePeriod).Append(", ");
            sb.Append("Platforms: ").Append(this._platforms).Append(", ");
            if (sb.Length > 2) sb.Length -= 2;
            return sb.ToString();
        }

    }
}

namespace Evrino.MadDogs.Game.Events
{
    using Evrino.MadDogs.Game.Components.Tactical;

    /// <summary>
    /// Event PremiumCarAbilityChargesAddedEvent
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PremiumCarAbilityChargesAddedEvent : IEvent, global::System.IEquatable<PremiumCarAbilityChargesAddedEvent>
    {
        /// <summary>
        /// Template ID of Premium Car
        /// </summary>
        public string CarTemplateId
        {
            // All members are settable, and equality and the hash follow their current values. Do
            // not change an event while it sits as a key in a hashed collection.
            get;
            set;
        }

        /// <summary>
        /// Team for weapon change
        /// </summary>
        public TeamId Team
        {
            get;
            set;
        }

        /// <summary>
        /// Charges number
        /// </summary>
        public int Charges
        {
            get;
            set;
        }

        /// <summary>
        /// Premium car max shells
        /// </summary>
        public int MaxShells
        {
            get;
            set;
        }

        /// <summary>
        /// Initial money
        /// </summary>
        public int StartRealMoney
        {
            get;
            set;
        }

        /// <summary>
        /// Real money spent
        /// </summary>
        public int RealMoneySpent
        {
            get;
            set;
        }

        /// <summary>
        /// Real money available
        /// </summary>
        public int RealMoneyAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PremiumCarAbilityChargesAddedEvent"/> class.
        /// </summary>
        /// <param name="carTemplateId">Template ID of Premium Car</param>
        /// <param name="team">Team for weapon change</param>
        /// <param name="charges">Charges number</param>
        /// <param name="maxShells">Premium car max shells</param>
        /// <param name="startRealMoney">Initial money</param>
        /// <param name="realMoneySpent">Real money spent</param>
        /// <param name="realMoneyAvailable">Real money available</param>
        public PremiumCarAbilityChargesAddedEvent(global::System.String carTemplateId, TeamId team, global::System.Int32 charges, global::System.Int32 maxShells, global::System.Int32 startRealMoney, global::System.Int32 realMoneySpent, global::System.Int32 realMoneyAvailable)
        {
            // Values are stored as given, with no checks. RealMoneyAvailable is not recomputed
            // from StartRealMoney and RealMoneySpent here, so a caller can pass numbers that
            // disagree.
            this.CarTemplateId = carTemplateId;
            this.Team = team;
            this.Charges = charges;
            this.MaxShells = maxShells;
            this.StartRealMoney = startRealMoney;
            this.RealMoneySpent = realMoneySpent;
            this.RealMoneyAvailable = realMoneyAvailable;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PremiumCarAbilityChargesAddedEvent"/> class.
        /// </summary>
        public PremiumCarAbilityChargesAddedEvent()
        {
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Sums the hashes of the members that Equals compares, so equal events always hash
            // alike. Null or zero members add 0, and an int hashes to itself: with only Charges =
            // 3 and MaxShells = 5 set, the hash is 3 + 5 = 8. Swapping those two values gives the
            // same hash.
            return (this.CarTemplateId == null ? 0 : this.CarTemplateId.GetHashCode()) +
               (this.Team == 0 ? 0 : this.Team.GetHashCode()) +
               (this.Charges == 0 ? 0 : this.Charges.GetHashCode()) +
               (this.MaxShells == 0 ? 0 : this.MaxShells.GetHashCode()) +
               (this.StartRealMoney == 0 ? 0 : this.StartRealMoney.GetHashCode()) +
               (this.RealMoneySpent == 0 ? 0 : this.RealMoneySpent.GetHashCode()) +
               (this.RealMoneyAvailable == 0 ? 0 : this.RealMoneyAvailable.GetHashCode());
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="value">The object to compare with the current object. </param>
        public override bool Equals(object value)
        {
            // A null or a non-event becomes null through "as", and the typed overload reports that
            // as unequal.
            return this.Equals(value as PremiumCarAbilityChargesAddedEvent);
        }

        /// <summary>
        /// Indicates whether the current instance is equal to another instance of the same type.
        /// </summary>
        /// <returns>
        /// true if the current instance is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An instance to compare with this instance.</param>
        public bool Equals(PremiumCarAbilityChargesAddedEvent other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // object.Equals compares the value members by value. CarTemplateId compares by string
            // content, and two null ids count as equal.
            return object.Equals(this.CarTemplateId, other.CarTemplateId)
               && object.Equals(this.Team, other.Team)
               && object.Equals(this.Charges, other.Charges)
               && object.Equals(this.MaxShells, other.MaxShells)
               && object.Equals(this.StartRealMoney, other.StartRealMoney)
               && object.Equals(this.RealMoneySpent, other.RealMoneySpent)
               && object.Equals(this.RealMoneyAvailable, other.RealMoneyAvailable);
        }

        /// <summary>
        /// This method returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // A null CarTemplateId prints as empty text.
            return                  $"{nameof(PremiumCarAbilityChargesAddedEvent)}, " +
                 $"{nameof(this.CarTemplateId)}: {this.CarTemplateId}, " +
                 $"{nameof(this.Team)}: {this.Team}, " +
                 $"{nameof(this.Charges)}: {this.Charges}, " +
                 $"{nameof(this.MaxShells)}: {this.MaxShells}, " +
                 $"{nameof(this.StartRealMoney)}: {this.StartRealMoney}, " +
                 $"{nameof(this.RealMoneySpent)}: {this.RealMoneySpent}, " +
                 $"{nameof(this.RealMoneyAvailable)}: {this.RealMoneyAvailable}";
        }
    }
}

namespace Evrino.MadDogs.GameParameters {
	using global::System;
	using global::System.CodeDom.Compiler;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using global::Evrino.MadDogs;
	using global::GameDevWare.Dynamic.Expressions;

	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class WeaponModificationsSettings : Document, IEquatable<WeaponModificationsSettings>, IComparable, IComparable<WeaponModificationsSettings> {
		private readonly int hashCode;
		private readonly Int32 _id;
		private readonly WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression _preinstalledWeaponModificationsCountFormula;
		private readonly Single _weaponScrappingSaveChance;
		private readonly ItemWithQuantity _carefulWeaponScrappingCost;
		private readonly DocumentReference<ItemTemplate> _installationCurrency;
		private readonly WeaponModificationsSettingsInstallationCostFormulaExpression _installationCostFormula;
		private readonly ItemWithQuantity _removalCost;
		private readonly Int32 _maximumWeaponModifications;
		private readonly Int32 _weaponModificationScrapWeaponParts;
		private readonly Int32 _weaponModificationUnlockLevel;
		private readonly Single _weaponScrapTax;
		private readonly ItemWithQuantity _weaponUpgradeChanceCost;

		public Int32 Id { get { return this._id; } }
		public WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression PreinstalledWeaponModificationsCountFormula { get { return this._preinstalledWeaponModificationsCountFormula; } }
		public Single WeaponScrappingSaveChance { get { return this._weaponScrappingSaveChance; } }
		public ItemWithQuantity CarefulWeaponScrappingCost { get { return this._carefulWeaponScrappingCost; } }
		public ItemTemplate InstallationCurrency { get { return this._installationCurrency != null ? this._installationCurrency.Value : null; } }
		public WeaponModificationsSettingsInstallationCostFormulaExpression InstallationCostFormula { get { return this._installationCostFormula; } }
		public ItemWithQuantity RemovalCost { get { return this._removalCost; } }
		public Int32 MaximumWeaponModifications { get { return this._maximumWeaponModifications; } }
		public Int32 WeaponModificationScrapWeaponParts { get { return this._weaponModificationScrapWeaponParts; } }
		public Int32 WeaponModificationUnlockLevel { get { return this._weaponModificationUnlockLevel; } }
		public Single WeaponScrapTax { get { return this._weaponScrapTax; } }
		public ItemWithQuantity WeaponUpgradeChanceCost { get { return this._weaponUpgradeChanceCost; } }
				
		public WeaponModificationsSettings(Int32 id, Dictionary<String, Object> preinstalledWeaponModificationsCountFormula, Single weaponScrappingSaveChance, ItemWithQuantity carefulWeaponScrappingCost, DocumentReference<ItemTemplate> installationCurrency, Dictionary<String, Object> installationCostFormula, ItemWithQuantity removalCost, Int32 maximumWeaponModifications, Int32 weaponModificationScrapWeaponParts, Int32 weaponModificationUnlockLevel, Single weaponScrapTax, ItemWithQuantity weaponUpgradeChanceCost) {
			this._id = id;
			this._preinstalledWeaponModificationsCountFormula = Document.CreateFormula<WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression>(preinstalledWeaponModificationsCountFormula, n => new WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression(n), "WeaponModificationsSettings", "PreinstalledWeaponModificationsCountFormula", this._id);
			this._weaponScrappingSaveChance = weaponScrappingSaveChance;
			this._carefulWeaponScrappingCost = carefulWeaponScrappingCost;
			this._installationCurrency = installationCurrency;
			this._installationCostFormula = Document.CreateFormula<WeaponModificationsSettingsInstallationCostFormulaExpression>(installationCostFormula, n => new WeaponModificationsSettingsInstallationCostFormulaExpression(n), "WeaponModificationsSettings", "InstallationCostFormula", this._id);
			this._removalCost = removalCost;
			this._maximumWeaponModifications = maximumWeaponModifications;
			this._weaponModificationScrapWeaponParts = weaponModificationScrapWeaponParts;
			this._weaponModificationUnlockLevel = weaponModificationUnlockLevel;
			this._weaponScrapTax = weaponScrapTax;
			this._weaponUpgradeChanceCost = weaponUpgradeChanceCost;
			this.hashCode = this.ComputeHashCode();
			
		}
		
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			if (this._preinstalledWeaponModificationsCountFormula != null) {
				this._preinstalledWeaponModificationsCountFormula.Context.@this = this;
			}
			if (this._installationCurrency != null) {
				this._installationCurrency.Resolve(gameData.FindDocument);
			}
			if (this._installationCostFormula != null) {
				this._installationCostFormula.Context.@this = this;
			}
		}

		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
			if (this._carefulWeaponScrappingCost != null) {
				(this._carefulWeaponScrappingCost).Apply(visitor);
			}
			if (this._removalCost != null) {
				(this._removalCost).Apply(visitor);
			}
			if (this._weaponUpgradeChanceCost != null) {
				(this._weaponUpgradeChanceCost).Apply(visitor);
			}
		}

		public Boolean Equals(WeaponModificationsSettings other) {
			return ((Object)this).Equals(other);
		}

		public override Boolean Equals(Object value) {
			if (!(value is WeaponModificationsSettings)) return false;
			else if (Object.ReferenceEquals(this, value)) return true;
			else if (value == null) return false;

			var obj = (WeaponModificationsSettings)value;
			return this.GetHashCode() == obj.GetHashCode()
				&& Document.AreEquals(this._id, obj._id) 
				&& Document.AreEquals(this._preinstalledWeaponModificationsCountFormula, obj._preinstalledWeaponModificationsCountFormula) 
				&& Document.AreEquals(this._weaponScrappingSaveChance, obj._weaponScrappingSaveChance) 
				&& Document.AreEquals(this._carefulWeaponScrappingCost, obj._carefulWeaponScrappingCost) 
				&& Document.AreEquals(this._installationCurrency, obj._installationCurrency) 
				&& Document.AreEquals(this._installationCostFormula, obj._installationCostFormula) 
				&& Document.AreEquals(this._removalCost, obj._removalCost) 
				&& Document.AreEquals(this._maximumWeaponModifications, obj._maximumWeaponModifications) 
				&& Document.AreEquals(this._weaponModificationScrapWeaponParts, obj._weaponModificationScrapWeaponParts) 
				&& Document.AreEquals(this._weaponModificationUnlockLevel, obj._weaponModificationUnlockLevel) 
				&& Document.AreEquals(this._weaponScrapTax, obj._weaponScrapTax) 
				&& Document.AreEquals(this._weaponUpgradeChanceCost, obj._weaponUpgradeChanceCost) 
				;
		}

		public override Int32 GetHashCode() {
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj) {
			return this.CompareTo(obj as WeaponModificationsSettings);
		}

		public Int32 CompareTo(WeaponModificationsSettings other) {
			if (other == (WeaponModificationsSettings)null) return 1;
			return this.Id.CompareTo(other.Id);
		}

		public static Boolean operator ==(WeaponModificationsSettings value1, WeaponModificationsSettings value2) {
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(WeaponModificationsSettings value1, WeaponModificationsSettings value2) {
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode() {
			return GetType().Name.GetHashCode() + Document.GetHashCodeFor(this._id) + Document.GetHashCodeFor(this._preinstalledWeaponModificationsCountFormula) + Document.GetHashCodeFor(this._weaponScrappingSaveChance) + Document.GetHashCodeFor(this._carefulWeaponScrappingCost) + Document.GetHashCodeFor(this._installationCurrency) + Document.GetHashCodeFor(this._installationCostFormula) + Document.GetHashCodeFor(this._removalCost) + Document.GetHashCodeFor(this._maximumWeaponModifications) + Document.GetHashCodeFor(this._weaponModificationScrapWeaponParts) + Document.GetHashCodeFor(this._weaponModificationUnlockLevel) + Document.GetHashCodeFor(this._weaponScrapTax) + Document.GetHashCodeFor(this._weaponUpgradeChanceCost) ;
		}

		public override String ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Preinstalled Weapon Modifications Count Formula: ").Append(this._preinstalledWeaponModificationsCountFormula).Append(", ");
			sb.Append("Weapon Scrapping Save Chance: ").Append(this._weaponScrappingSaveChance).Append(", ");
			sb.Append("Careful Weapon Scrapping Cost: ").Append(this._carefulWeaponScrappingCost).Append(", ");
			sb.Append("Installation Currency: ").Append(this._installationCurrency).Append(", ");
			sb.Append("Installation Cost Formula: ").Append(this._installationCostFormula).Append(", ");
			sb.Append("Removal Cost: ").Append(this._removalCost).Append(", ");
			sb.Append("Maximum Weapon Modifications: ").Append(this._maximumWeaponModifications).Append(", ");
			sb.Append("Weapon Modification Scrap Weapon Parts: ").Append(this._weaponModificationScrapWeaponParts).Append(", ");
			sb.Append("Weapon Modification Unlock Level: ").Append(this._weaponModificationUnlockLevel).Append(", ");
			sb.Append("Weapon Scrap Tax: ").Append(this._weaponScrapTax).Append(", ");
			sb.Append("Weapon Upgrade Chance Cost: ").Append(this._weaponUpgradeChanceCost).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

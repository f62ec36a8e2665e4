#pragma warning disable 0168
#pragma warning disable IDE1006 // Naming rule violation
using System;
using System.Linq;
using System.Text;
using System.CodeDom.Compiler;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// Характеристики улучшения Оружия
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class WeaponLevelTemplate : Document, IEquatable<WeaponLevelTemplate>, IComparable, IComparable<WeaponLevelTemplate>
	{
		private readonly int hashCode;
		
		private readonly int _id;
		/// <summary>
		/// Циферка уровня
		/// </summary>
		public int Id { get { return this._id; } }
		
		private readonly int _tier;
		/// <summary>
		/// Индекс категории оружия
		/// </summary>
		public int Tier { get { return this._tier; } }
		
		private readonly ItemWithQuantity _costOfUpgrade;
		/// <summary>
		/// Стоимость апгрейда
		/// </summary>
		public ItemWithQuantity CostOfUpgrade { get { return this._costOfUpgrade; } }
		
		private readonly float _upgradeChance;
		/// <summary>
		/// Шанс успешного повышения уровня Оружия
		/// </summary>
		public float UpgradeChance { get { return this._upgradeChance; } }
		
		private readonly float _damageMultiplierBonusPerLevel;
		/// <summary>
		/// Бонус к множителю урона за уровень
		/// </summary>
		public float DamageMultiplierBonusPerLevel { get { return this._damageMultiplierBonusPerLevel; } }

		private readonly int _weaponPartsForUpgrade;
		/// <summary>
		/// Weapon parts spent on the upgrade.
		/// </summary>
		public int WeaponPartsForUpgrade { get { return this._weaponPartsForUpgrade; } }

		public WeaponLevelTemplate(
			int id,
			int tier,
			ItemWithQuantity costOfUpgrade,
			float upgradeChance,
			float damageMultiplierBonusPerLevel,
			int weaponPartsForUpgrade)
		{
			this._id = id;
			this._tier = tier;
			this._costOfUpgrade = costOfUpgrade;
			this._upgradeChance = upgradeChance;
			this._damageMultiplierBonusPerLevel = damageMultiplierBonusPerLevel;
			this._weaponPartsForUpgrade = weaponPartsForUpgrade;
			this.hashCode = this.ComputeHashCode();
		}
		/// <summary>
		/// Инициализация после десериализации
		/// </summary>
		/// <param name="gameData">Корневой объект игровых данных</param>
		/// <param name="languageId">Язык для локализованных строк</param>
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);
		}
		/// <summary>
		/// Обновить язык локализованных значений у текущего объекта
		/// </summary>
		/// <param name="languageId">Язык для локализованных строк</param>
		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");
			
		}
		/// <summary>
		/// Вызов посетителя
		/// </summary>
		/// <param name="visitor">Объект посетитель</param>
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);

			if (this._costOfUpgrade != null)
			{
				this._costOfUpgrade.Apply(visitor);
			}
		}

		public bool Equals(WeaponLevelTemplate other) { return Equals((object)other); }
		public override bool Equals(object value)
		{
			if (ReferenceEquals(this, value)) { return true; }
			if (!(value is WeaponLevelTemplate)) return false;
			if (value == null) return false; 
			var that = (WeaponLevelTemplate)value;
			
			return this.GetHashCode() == that.GetHashCode() &&
				   AreEquals(this._id, that._id) &&
				   AreEquals(this._tier, that._tier) &&
				   AreEquals(this._costOfUpgrade, that._costOfUpgrade) &&
				   AreEquals(this._upgradeChance, that._upgradeChance) &&
				   AreEquals(this._damageMultiplierBonusPerLevel, that._damageMultiplierBonusPerLevel);
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj as WeaponLevelTemplate);
		}
		public int CompareTo(WeaponLevelTemplate other)
		{
			if (other == null) { return 1; }
			return this.Id.CompareTo(other.Id);
		}

		public static bool operator ==(WeaponLevelTemplate value1, WeaponLevelTemplate value2) { return Object.Equals(value1, value2); }
		public static bool operator !=(WeaponLevelTemplate value1, WeaponLevelTemplate value2) { return !(Object.Equals(value1, value2)); }

		private int ComputeHashCode()
		{
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._tier) +
				GetHashCodeFor(this._costOfUpgrade) +
				GetHashCodeFor(this._upgradeChance) +
				GetHashCodeFor(this._damageMultiplierBonusPerLevel);
		}
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Tier: ").Append(this._tier).Append(", ");
			sb.Append("Cost Of Upgrade: ").Append(this._costOfUpgrade).Append(", ");
			sb.Append("Upgrade Chance: ").Append(this._upgradeChance).Append(", ");
			sb.Append("Damage Multiplier Bonus Per Level: ").Append(this._damageMultiplierBonusPerLevel).Append(", ");
			if (sb.Length > 2) { sb.Length -= 2; }
			return sb.ToString();
		}
	}
}
#pragma warning restore 0168
#pragma warning restore IDE1006 // Naming rule violation

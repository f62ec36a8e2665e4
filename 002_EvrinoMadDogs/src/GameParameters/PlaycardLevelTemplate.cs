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
	/// Характеристики уровня карты
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class PlaycardLevelTemplate : Document, IEquatable<PlaycardLevelTemplate>, IComparable, IComparable<PlaycardLevelTemplate>
	{
		private readonly int hashCode;
		
		private readonly int _id;
		/// <summary>
		/// Циферка уровня
		/// </summary>
		public int Id { get { return this._id; } }
		
		private readonly int _playcardsForUpgrade;
		/// <summary>
		/// Число карт, необходимое для повышения уровня с текущего
		/// </summary>
		public int PlaycardsForUpgrade { get { return this._playcardsForUpgrade; } }
		
		private readonly ItemWithQuantity _costOfUpgrade;
		/// <summary>
		/// Стоимость повышения уровня с текущего
		/// </summary>
		public ItemWithQuantity CostOfUpgrade { get { return this._costOfUpgrade; } }
		
		private readonly int _experienceReward;
		/// <summary>
		/// Количество опыта
		/// </summary>
		public int ExperienceReward { get { return this._experienceReward; } }
		
		private readonly float _hitpointBonusMultiplier;
		/// <summary>
		/// Множитель бонуса очков прочности карты
		/// </summary>
		public float HitpointBonusMultiplier { get { return this._hitpointBonusMultiplier; } }
		
		private readonly ItemWithQuantity _costOfPaidUpgrade;
		/// <summary>
		/// Стоимость платного повышения уровня с текущего
		/// </summary>
		public ItemWithQuantity CostOfPaidUpgrade { get { return this._costOfPaidUpgrade; } }
		
		private readonly ItemWithQuantity _costOfAllPlaycards;
		/// <summary>
		/// Стоимость покупки всех карт
		/// </summary>
		public ItemWithQuantity CostOfAllPlaycards { get { return this._costOfAllPlaycards; } }

		public PlaycardLevelTemplate(
			int id,
			int playcardsForUpgrade,
			ItemWithQuantity costOfUpgrade,
			int experienceReward,
			float hitpointBonusMultiplier,
			ItemWithQuantity costOfPaidUpgrade,
			ItemWithQuantity costOfAllPlaycards)
		{
			this._id = id;
			this._playcardsForUpgrade = playcardsForUpgrade;
			this._costOfUpgrade = costOfUpgrade;
			this._experienceReward = experienceReward;
			this._hitpointBonusMultiplier = hitpointBonusMultiplier;
			this._costOfPaidUpgrade = costOfPaidUpgrade;
			this._costOfAllPlaycards = costOfAllPlaycards;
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
			if (this._costOfPaidUpgrade != null)
			{
				this._costOfPaidUpgrade.Apply(visitor);
			}
			if (this._costOfAllPlaycards != null)
			{
				this._costOfAllPlaycards.Apply(visitor);
			}
		}

		public bool Equals(PlaycardLevelTemplate other) { return Equals((object)other); }
		public override bool Equals(object value)
		{
			if (ReferenceEquals(this, value)) { return true; }
			if (!(value is PlaycardLevelTemplate)) return false;
			if (value == null) return false; 
			var that = (PlaycardLevelTemplate)value;
			
			return this.GetHashCode() == that.GetHashCode() &&
				   AreEquals(this._id, that._id) &&
				   AreEquals(this._playcardsForUpgrade, that._playcardsForUpgrade) &&
				   AreEquals(this._costOfUpgrade, that._costOfUpgrade) &&
				   AreEquals(this._experienceReward, that._experienceReward) &&
				   AreEquals(this._hitpointBonusMultiplier, that._hitpointBonusMultiplier) &&
				   AreEquals(this._costOfPaidUpgrade, that._costOfPaidUpgrade) &&
				   AreEquals(this._costOfAllPlaycards, that._costOfAllPlaycards);
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj as PlaycardLevelTemplate);
		}
		public int CompareTo(PlaycardLevelTemplate other)
		{
			if (other == null) { return 1; }
			return this.Id.CompareTo(other.Id);
		}

		public static bool operator ==(PlaycardLevelTemplate value1, PlaycardLevelTemplate value2) { return Object.Equals(value1, value2); }
		public static bool operator !=(PlaycardLevelTemplate value1, PlaycardLevelTemplate value2) { return !(Object.Equals(value1, value2)); }

		private int ComputeHashCode()
		{
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._playcardsForUpgrade) +
				GetHashCodeFor(this._costOfUpgrade) +
				GetHashCodeFor(this._experienceReward) +
				GetHashCodeFor(this._hitpointBonusMultiplier) +
				GetHashCodeFor(this._costOfPaidUpgrade) +
				GetHashCodeFor(this._costOfAllPlaycards);
		}
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Playcards For Upgrade: ").Append(this._playcardsForUpgrade).Append(", ");
			sb.Append("Cost Of Upgrade: ").Append(this._costOfUpgrade).Append(", ");
			sb.Append("Experience Reward: ").Append(this._experienceReward).Append(", ");
			sb.Append("Hitpoint Bonus Multiplier: ").Append(this._hitpointBonusMultiplier).Append(", ");
			sb.Append("Cost Of Paid Upgrade: ").Append(this._costOfPaidUpgrade).Append(", ");
			sb.Append("Cost Of All Playcards: ").Append(this._costOfAllPlaycards).Append(", ");
			if (sb.Length > 2) { sb.Length -= 2; }
			return sb.ToString();
		}
	}
}
#pragma warning restore 0168
#pragma warning restore IDE1006 // Naming rule violation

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
	/// Слот для выпадения из кейса
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class CaseDropSlot : Document, IEquatable<CaseDropSlot>, IComparable, IComparable<CaseDropSlot>
	{
		private readonly int hashCode;
		
		private readonly int _id;
		/// <summary>
		/// Идентификатор слота
		/// </summary>
		public int Id { get { return this._id; } }
		
		private readonly CaseDropType _type;
		/// <summary>
		/// Тип дропа
		/// </summary>
		public CaseDropType Type { get { return this._type; } }
		
		private readonly int _quantityMin;
		/// <summary>
		/// Минимальное выпадаемое количество
		/// </summary>
		public int QuantityMin { get { return this._quantityMin; } }
		
		private readonly int _quantityMax;
		/// <summary>
		/// Максимальное выпадаемое количество
		/// </summary>
		public int QuantityMax { get { return this._quantityMax; } }
		
		private readonly Nullable<int> _variationality;
		/// <summary>
		/// Вариативность выпадения, может отсутствовать
		/// </summary>
		public Nullable<int> Variationality { get { return this._variationality; } }
		
		private readonly float _chance;
		/// <summary>
		/// Шанс выпадения
		/// </summary>
		public float Chance { get { return this._chance; } }

		public CaseDropSlot(
			int id,
			CaseDropType type,
			int quantityMin,
			int quantityMax,
			Nullable<int> variationality,
			float chance)
		{
			this._id = id;
			this._type = type;
			this._quantityMin = quantityMin;
			this._quantityMax = quantityMax;
			this._variationality = variationality;
			this._chance = chance;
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
		}

		public bool Equals(CaseDropSlot other) { return Equals((object)other); }
		public override bool Equals(object value)
		{
			if (ReferenceEquals(this, value)) { return true; }
			if (!(value is CaseDropSlot)) return false;
			if (value == null) return false; 
			var that = (CaseDropSlot)value;
			
			return this.GetHashCode() == that.GetHashCode() &&
				   AreEquals(this._id, that._id) &&
				   AreEquals(this._type, that._type) &&
				   AreEquals(this._quantityMin, that._quantityMin) &&
				   AreEquals(this._quantityMax, that._quantityMax) &&
				   AreEquals(this._variationality, that._variationality) &&
				   AreEquals(this._chance, that._chance);
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj as CaseDropSlot);
		}
		public int CompareTo(CaseDropSlot other)
		{
			if (other == null) { return 1; }
			return this.Id.CompareTo(other.Id);
		}

		public static bool operator ==(CaseDropSlot value1, CaseDropSlot value2) { return Object.Equals(value1, value2); }
		public static bool operator !=(CaseDropSlot value1, CaseDropSlot value2) { return !(Object.Equals(value1, value2)); }

		private int ComputeHashCode()
		{
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._type) +
				GetHashCodeFor(this._quantityMin) +
				GetHashCodeFor(this._quantityMax) +
				GetHashCodeFor(this._variationality) +
				GetHashCodeFor(this._chance);
		}
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Type: ").Append(this._type).Append(", ");
			sb.Append("Quantity Min: ").Append(this._quantityMin).Append(", ");
			sb.Append("Quantity Max: ").Append(this._quantityMax).Append(", ");
			sb.Append("Variationality: ").Append(this._variationality).Append(", ");
			sb.Append("Chance: ").Append(this._chance).Append(", ");
			if (sb.Length > 2) { sb.Length -= 2; }
			return sb.ToString();
		}
	}
}
#pragma warning restore 0168
#pragma warning restore IDE1006 // Naming rule violation

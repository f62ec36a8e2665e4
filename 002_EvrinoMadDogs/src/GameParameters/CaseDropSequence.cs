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
	/// Последовательность выпадения кейсов
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class CaseDropSequence : Document, IEquatable<CaseDropSequence>, IComparable, IComparable<CaseDropSequence>
	{
		private readonly int hashCode;
		
		private readonly int _id;
		/// <summary>
		/// Номер в последовательности
		/// </summary>
		public int Id { get { return this._id; } }
		
		private readonly DocumentReference<CaseTemplate> _case;
		/// <summary>
		/// Кейс
		/// </summary>
		public CaseTemplate Case { get { return this._case != null ? this._case.Value : default(CaseTemplate); } }

		public CaseDropSequence(
			int id,
			DocumentReference<CaseTemplate> @case)
		{
			this._id = id;
			this._case = @case;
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
			if (this._case != null) 
			{
				this._case.Resolve(gameData.FindDocument);
			}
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

		public bool Equals(CaseDropSequence other) { return Equals((object)other); }
		public override bool Equals(object value)
		{
			if (ReferenceEquals(this, value)) { return true; }
			if (!(value is CaseDropSequence)) return false;
			if (value == null) return false; 
			var that = (CaseDropSequence)value;
			
			return this.GetHashCode() == that.GetHashCode() &&
				   AreEquals(this._id, that._id) &&
				   AreEquals(this._case, that._case);
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj as CaseDropSequence);
		}
		public int CompareTo(CaseDropSequence other)
		{
			if (other == null) { return 1; }
			return this.Id.CompareTo(other.Id);
		}

		public static bool operator ==(CaseDropSequence value1, CaseDropSequence value2) { return Object.Equals(value1, value2); }
		public static bool operator !=(CaseDropSequence value1, CaseDropSequence value2) { return !(Object.Equals(value1, value2)); }

		private int ComputeHashCode()
		{
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._case);
		}
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Case: ").Append(this._case).Append(", ");
			if (sb.Length > 2) { sb.Length -= 2; }
			return sb.ToString();
		}
	}
}
#pragma warning restore 0168
#pragma warning restore IDE1006 // Naming rule violation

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
	/// Игровой объект. Необходим для корректного учета сохраненных данных игрока, зависящих от игровых данных
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class StuffPrefab : Document, IEquatable<StuffPrefab>, IComparable, IComparable<StuffPrefab>
	{
		private readonly int hashCode;
		
		private readonly string _id;
		/// <summary>
		/// Уникальный идентификатор
		/// </summary>
		public string Id { get { return this._id; } }
		
		private readonly string _name;
		/// <summary>
		/// Имя префаба
		/// </summary>
		public string Name { get { return this._name; } }
		
		private readonly string _fullPath;
		/// <summary>
		/// Полный путь
		/// </summary>
		public string FullPath { get { return this._fullPath; } }

		public StuffPrefab(
			string id,
			string name,
			string fullPath)
		{
			this._id = id;
			this._name = name;
			this._fullPath = fullPath;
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

		public bool Equals(StuffPrefab other) { return Equals((object)other); }
		public override bool Equals(object value)
		{
			if (ReferenceEquals(this, value)) { return true; }
			if (!(value is StuffPrefab)) return false;
			if (value == null) return false; 
			var that = (StuffPrefab)value;
			
			return this.GetHashCode() == that.GetHashCode() &&
				   AreEquals(this._id, that._id) &&
				   AreEquals(this._name, that._name) &&
				   AreEquals(this._fullPath, that._fullPath);
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj as StuffPrefab);
		}
		public int CompareTo(StuffPrefab other)
		{
			if (other == null) { return 1; }
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static bool operator ==(StuffPrefab value1, StuffPrefab value2) { return Object.Equals(value1, value2); }
		public static bool operator !=(StuffPrefab value1, StuffPrefab value2) { return !(Object.Equals(value1, value2)); }

		private int ComputeHashCode()
		{
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._name) +
				GetHashCodeFor(this._fullPath);
		}
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Prefab Name: ").Append(this._name).Append(", ");
			sb.Append("Full Path: ").Append(this._fullPath).Append(", ");
			if (sb.Length > 2) { sb.Length -= 2; }
			return sb.ToString();
		}
	}
}
#pragma warning restore 0168
#pragma warning restore IDE1006 // Naming rule violation

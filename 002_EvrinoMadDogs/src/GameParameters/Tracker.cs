#pragma warning disable 0168
#pragma warning disable IDE1006 // Naming rule violation
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// Трекер, считающий внутриигровые события
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class Tracker : Document, IEquatable<Tracker>, IComparable, IComparable<Tracker>
	{
		private readonly int hashCode;
		
		private readonly string _id;
		/// <summary>
		/// Индентификатор трекера 
		/// </summary>
		public string Id { get { return this._id; } }
		
		private readonly TrackerEventHandlerExpression _eventHandler;
		/// <summary>
		/// Обработчик события, задается выражением
		/// </summary>
		public TrackerEventHandlerExpression EventHandler { get { return this._eventHandler; } }

		public Tracker(
			string id,
			Dictionary<string, object> eventHandler)
		{
			this._id = id;
			this._eventHandler = CreateFormula<TrackerEventHandlerExpression>(eventHandler, n => new TrackerEventHandlerExpression(n), "Tracker", "EventHandler", this._id);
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
			if (this._eventHandler != null)
			{
				this._eventHandler.Context.@this = this;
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

		public bool Equals(Tracker other) { return Equals((object)other); }
		public override bool Equals(object value)
		{
			if (ReferenceEquals(this, value)) { return true; }
			if (!(value is Tracker)) return false;
			if (value == null) return false; 
			var that = (Tracker)value;
			
			return this.GetHashCode() == that.GetHashCode() &&
				   AreEquals(this._id, that._id) &&
				   AreEquals(this._eventHandler, that._eventHandler);
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj as Tracker);
		}
		public int CompareTo(Tracker other)
		{
			if (other == null) { return 1; }
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static bool operator ==(Tracker value1, Tracker value2) { return Object.Equals(value1, value2); }
		public static bool operator !=(Tracker value1, Tracker value2) { return !(Object.Equals(value1, value2)); }

		private int ComputeHashCode()
		{
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._eventHandler);
		}
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Event Handler: ").Append(this._eventHandler).Append(", ");
			if (sb.Length > 2) { sb.Length -= 2; }
			return sb.ToString();
		}
	}
}
#pragma warning restore 0168
#pragma warning restore IDE1006 // Naming rule violation

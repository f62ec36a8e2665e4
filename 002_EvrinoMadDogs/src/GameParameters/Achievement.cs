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
	/// Достижение
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class Achievement : Document, IEquatable<Achievement>, IComparable, IComparable<Achievement>
	{
		private readonly int hashCode;
		
		private readonly string _id;
		/// <summary>
		/// Уникальный идентификатор
		/// </summary>
		public string Id { get { return this._id; } }
		
		private readonly LocalizedString _title;
		public string Title { get { return this._title != null ? this._title.Value : null; } }
		
		private readonly LocalizedString _description;
		/// <summary>
		/// Краткое описание
		/// </summary>
		public string Description { get { return this._description != null ? this._description.Value : null; } }
		
		private readonly AchievementEventHandlerExpression _eventHandler;
		/// <summary>
		/// Вычисляемое поле. Определяет как будет засчитаться cчетчик при выполнении какого-либо внутриигрового события
		/// </summary>
		public AchievementEventHandlerExpression EventHandler { get { return this._eventHandler; } }
		
		private readonly bool _useValueToCount;
		/// <summary>
		/// Использовать значения вместо количества событий для зачисления счетчика
		/// </summary>
		public bool UseValueToCount { get { return this._useValueToCount; } }
		
		private readonly ReadOnlyList<Reward> _reward;
		/// <summary>
		/// Награда от достижения
		/// </summary>
		public ReadOnlyList<Reward> Reward { get { return this._reward; } }
		
		private readonly DocumentReference<Tracker> _initialCounter;
		/// <summary>
		/// Изначальный трекер
		/// </summary>
		public Tracker InitialCounter { get { return this._initialCounter != null ? this._initialCounter.Value : default(Tracker); } }
		
		private readonly int _countToComplete;
		/// <summary>
		/// Число которое нужно набрать, чтобы засчиталась ачивка
		/// </summary>
		public int CountToComplete { get { return this._countToComplete; } }
		
		private readonly int _indexNumber;
		/// <summary>
		/// Порядковый номер
		/// </summary>
		public int IndexNumber { get { return this._indexNumber; } }
		
		private readonly DocumentReference<LocationGang> _locationGangCompleted;
		/// <summary>
		/// Банда локации, связанная с выполнением достижения
		/// </summary>
		public LocationGang LocationGangCompleted { get { return this._locationGangCompleted != null ? this._locationGangCompleted.Value : default(LocationGang); } }

		public Achievement(
			string id,
			LocalizedString title,
			LocalizedString description,
			Dictionary<string, object> eventHandler,
			bool useValueToCount,
			ReadOnlyList<Reward> reward,
			DocumentReference<Tracker> initialCounter,
			int countToComplete,
			int indexNumber,
			DocumentReference<LocationGang> locationGangCompleted)
		{
			this._id = id;
			this._title = title;
			this._description = description;
			this._eventHandler = CreateFormula<AchievementEventHandlerExpression>(eventHandler, n => new AchievementEventHandlerExpression(n), "Achievement", "EventHandler", this._id);
			this._useValueToCount = useValueToCount;
			this._reward = reward;
			EmptyIfNull(ref this._reward);
			this._initialCounter = initialCounter;
			this._countToComplete = countToComplete;
			this._indexNumber = indexNumber;
			this._locationGangCompleted = locationGangCompleted;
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
			if (this._initialCounter != null) 
			{
				this._initialCounter.Resolve(gameData.FindDocument);
			}
			if (this._locationGangCompleted != null) 
			{
				this._locationGangCompleted.Resolve(gameData.FindDocument);
			}
		}
		/// <summary>
		/// Обновить язык локализованных значений у текущего объекта
		/// </summary>
		/// <param name="languageId">Язык для локализованных строк</param>
		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");
			if (this._title != null) this._title.SetLanguage(languageId);
			if (this._description != null) this._description.SetLanguage(languageId);
		}
		/// <summary>
		/// Вызов посетителя
		/// </summary>
		/// <param name="visitor">Объект посетитель</param>
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);

			for (var i = 0; i < this._reward.Count; i++)
			{
				this._reward[i].Apply(visitor);
			}
		}

		public bool Equals(Achievement other) { return Equals((object)other); }
		public override bool Equals(object value)
		{
			if (ReferenceEquals(this, value)) { return true; }
			if (!(value is Achievement)) return false;
			if (value == null) return false; 
			var that = (Achievement)value;
			
			return this.GetHashCode() == that.GetHashCode() &&
				   AreEquals(this._id, that._id) &&
				   AreEquals(this._title, that._title) &&
				   AreEquals(this._description, that._description) &&
				   AreEquals(this._eventHandler, that._eventHandler) &&
				   AreEquals(this._useValueToCount, that._useValueToCount) &&
				   AreEquals(this._reward, that._reward) &&
				   AreEquals(this._initialCounter, that._initialCounter) &&
				   AreEquals(this._countToComplete, that._countToComplete) &&
				   AreEquals(this._indexNumber, that._indexNumber) &&
				   AreEquals(this._locationGangCompleted, that._locationGangCompleted);
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj as Achievement);
		}
		public int CompareTo(Achievement other)
		{
			if (other == null) { return 1; }
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static bool operator ==(Achievement value1, Achievement value2) { return Object.Equals(value1, value2); }
		public static bool operator !=(Achievement value1, Achievement value2) { return !(Object.Equals(value1, value2)); }

		private int ComputeHashCode()
		{
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._title) +
				GetHashCodeFor(this._description) +
				GetHashCodeFor(this._eventHandler) +
				GetHashCodeFor(this._useValueToCount) +
				GetHashCodeFor(this._reward) +
				GetHashCodeFor(this._initialCounter) +
				GetHashCodeFor(this._countToComplete) +
				GetHashCodeFor(this._indexNumber) +
				GetHashCodeFor(this._locationGangCompleted);
		}
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Title: ").Append((string)this._title).Append(", ");
			sb.Append("Description:: ").Append((string)this._description).Append(", ");
			sb.Append("Event Handler: ").Append(this._eventHandler).Append(", ");
			sb.Append("Use Value To Count: ").Append(this._useValueToCount).Append(", ");
			sb.Append("Reward: ").Append(this._reward).Append(", ");
			sb.Append("Initial Counter: ").Append(this._initialCounter).Append(", ");
			sb.Append("Count To Complete: ").Append(this._countToComplete).Append(", ");
			sb.Append("Index Number: ").Append(this._indexNumber).Append(", ");
			sb.Append("Location Gang Completed: ").Append(this._locationGangCompleted).Append(", ");
			if (sb.Length > 2) { sb.Length -= 2; }
			return sb.ToString();
		}
	}
}
#pragma warning restore 0168
#pragma warning restore IDE1006 // Naming rule violation

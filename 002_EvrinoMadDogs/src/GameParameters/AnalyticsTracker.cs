namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;


	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class AnalyticsTracker : Document, IEquatable<AnalyticsTracker>, IComparable, IComparable<AnalyticsTracker>
	{
		private readonly int hashCode;
		private readonly string _id;
		private readonly string _eventName;
		private readonly AnalyticsTrackerEventHandlerExpression _eventHandler;
		private readonly DocumentReference<Tracker> _initialCounter;
		private readonly int _countToComplete;
		private readonly string _description;

		public string Id
		{
			get { return _id; }
		}
		
		public string EventName
		{
			get { return _eventName; }
		}
		
		public AnalyticsTrackerEventHandlerExpression EventHandler
		{
			get { return _eventHandler; }
		}
		
		public Tracker InitialCounter
		{
			get { return _initialCounter != null ? _initialCounter.Value : null; }
		}
		
		public int CountToComplete
		{
			get { return _countToComplete; }
		}
		
		public string Description
		{
			get { return _description; }
		}

		public AnalyticsTracker (string id, string eventName, Dictionary<string, object> eventHandler, DocumentReference<Tracker> initialCounter, int countToComplete, string description)
		{
			this._id = id;
			this._eventName = eventName;
			this._eventHandler = Document.CreateFormula(eventHandler, (n) => new AnalyticsTrackerEventHandlerExpression(n), "AnalyticsTracker", "EventHandler", _id);
			this._initialCounter = initialCounter;
			this._countToComplete = countToComplete;
			this._description = description;
			this.hashCode = this.ComputeHashCode();
		}
		
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			SetLanguage(languageId);
			if (_eventHandler != null)
			{
				_eventHandler.Context.@this = this;
			}
			if (_initialCounter != null)
			{
				_initialCounter.Resolve(gameData.FindDocument);
			}
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		public bool Equals(AnalyticsTracker other)
		{
			return Equals((object)other);
		}
		
		public override bool Equals(object value)
		{
			var that = value as AnalyticsTracker;
			if (that == null) return false;
			if (object.ReferenceEquals(this, that)) return true;
			if (value == null) return false;
			
			return
				this.GetHashCode() == that.GetHashCode() &&
				Document.AreEquals(this._id, that._id) &&
				Document.AreEquals(this._eventName, that._eventName) &&
				Document.AreEquals(this._eventHandler, that._eventHandler) &&
				Document.AreEquals(this._initialCounter, that._initialCounter) &&
				Document.AreEquals(this._countToComplete, that._countToComplete) &&
				Document.AreEquals(this._description, that._description);
		}
			
		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj) { return this.CompareTo(obj as AnalyticsTracker); }
		public int CompareTo(AnalyticsTracker other)
		{
			if (other == null) return +1;
			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		
		public static bool operator ==(AnalyticsTracker value1, AnalyticsTracker value2) { return object.Equals(value1, value2); }
		public static bool operator !=(AnalyticsTracker value1, AnalyticsTracker value2) { return !object.Equals(value1, value2); }
		
		private int ComputeHashCode()
		{
			return
				this.GetType().Name.GetHashCode() +
				Document.GetHashCodeFor(_id) +
				Document.GetHashCodeFor(_eventName) +
				Document.GetHashCodeFor(_eventHandler) +
				Document.GetHashCodeFor(_initialCounter) +
				Document.GetHashCodeFor(_countToComplete) +
				Document.GetHashCodeFor(_description);
		}
		
		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append("Id: ").Append(_id).Append(", ");
			builder.Append("Event Name: ").Append(_eventName).Append(", ");
			builder.Append("Event Handler: ").Append(_eventHandler).Append(", ");
			builder.Append("Initial Counter: ").Append(_initialCounter).Append(", ");
			builder.Append("Count To Complete: ").Append(_countToComplete).Append(", ");
			builder.Append("Description: ").Append(_description).Append(", ");
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
	}
}

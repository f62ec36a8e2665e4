using System.CodeDom.Compiler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class TelnetecDataTracker : Document, IEquatable<TelnetecDataTracker>, IComparable, IComparable<TelnetecDataTracker>
	{
		private readonly Int32 hashCode;
		private readonly String _id;
		private readonly String _fieldName;
		private readonly TelnetecDataTrackerEventHandlerExpression _eventHandler;
		
		public String Id { get { return _id; } }
		public String FieldName { get { return _fieldName; } }
		public TelnetecDataTrackerEventHandlerExpression EventHandler { get { return _eventHandler; } }
		
		public TelnetecDataTracker(String id, String fieldName, Dictionary<String, Object> eventHandler)
		{
			this._id = id;
			this._fieldName = fieldName;
			this._eventHandler = Document.CreateFormula<TelnetecDataTrackerEventHandlerExpression>(eventHandler, n => new TelnetecDataTrackerEventHandlerExpression(n), "TelnetecDataTracker", "EventHandler", this._id);

			this.hashCode = this.ComputeHashCode();
		}
		
		protected internal override void Init(GameData gameData, String languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			
			if(_eventHandler != null)
				_eventHandler.Context.@this = this;
			
		}
		protected internal override void SetLanguage(String languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}
		
		
		public Boolean Equals(TelnetecDataTracker other)
		{
			return ((Object)this).Equals(other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is TelnetecDataTracker)) return false;
			else if ((Object)this == value) return true;
			else if (value == null) return false;
			
			var other = (TelnetecDataTracker)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals<String>(this._id, other._id)
				&& Document.AreEquals<String>(this._fieldName, other._fieldName)
				&& Document.AreEquals<TelnetecDataTrackerEventHandlerExpression>(this._eventHandler, other._eventHandler);
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as TelnetecDataTracker);
		}
		public Int32 CompareTo(TelnetecDataTracker other)
		{
			if (other == (TelnetecDataTracker)null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static Boolean operator ==(TelnetecDataTracker value1, TelnetecDataTracker value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(TelnetecDataTracker value1, TelnetecDataTracker value2) { return !(Object.Equals(value1, value2)); }
		
		private Int32 ComputeHashCode()
		{
			unchecked
			{
				return GetType().Name.GetHashCode()
					+ Document.GetHashCodeFor<String>(this._id)
					+ Document.GetHashCodeFor<String>(this._fieldName)
					+ Document.GetHashCodeFor<TelnetecDataTrackerEventHandlerExpression>(this._eventHandler);
			}
		}

		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Field Name: ").Append(this._fieldName).Append(", ");
			str.Append("Event Handler: ").Append(this._eventHandler).Append(", ");
			if(str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

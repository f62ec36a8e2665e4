using System.CodeDom.Compiler;
using System;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class EventSettings : Document, IEquatable<EventSettings>, IComparable, IComparable<EventSettings>
	{
		private readonly Int32 hashCode;
		private readonly Int32 _id;
		private readonly TimeSpan _eventEnergyGenerationPeriod;
		private readonly Int32 _eventEnergyCapacity;
		
		public Int32 Id { get { return _id; } }
		public TimeSpan EventEnergyGenerationPeriod { get { return _eventEnergyGenerationPeriod; } }
		public Int32 EventEnergyCapacity { get { return _eventEnergyCapacity; } }
		
		public EventSettings(Int32 id, TimeSpan eventEnergyGenerationPeriod, Int32 eventEnergyCapacity)
		{
			this._id = id;
			this._eventEnergyGenerationPeriod = eventEnergyGenerationPeriod;
			this._eventEnergyCapacity = eventEnergyCapacity;

			this.hashCode = this.ComputeHashCode();
		}
		
		protected internal override void Init(GameData gameData, String languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			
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
		
		
		public Boolean Equals(EventSettings other)
		{
			return ((Object)this).Equals(other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is EventSettings)) return false;
			else if ((Object)this == value) return true;
			else if (value == null) return false;
			
			var other = (EventSettings)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals<Int32>(this._id, other._id)
				&& Document.AreEquals<TimeSpan>(this._eventEnergyGenerationPeriod, other._eventEnergyGenerationPeriod)
				&& Document.AreEquals<Int32>(this._eventEnergyCapacity, other._eventEnergyCapacity);
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as EventSettings);
		}
		public Int32 CompareTo(EventSettings other)
		{
			if (other == (EventSettings)null) return 1;
			return this.Id.CompareTo(other.Id);
		}
		public static Boolean operator ==(EventSettings value1, EventSettings value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(EventSettings value1, EventSettings value2) { return !(Object.Equals(value1, value2)); }
		
		private Int32 ComputeHashCode()
		{
			unchecked
			{
				return GetType().Name.GetHashCode()
					+ Document.GetHashCodeFor<Int32>(this._id)
					+ Document.GetHashCodeFor<TimeSpan>(this._eventEnergyGenerationPeriod)
					+ Document.GetHashCodeFor<Int32>(this._eventEnergyCapacity);
			}
		}

		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Event Energy Generation Period: ").Append(this._eventEnergyGenerationPeriod).Append(", ");
			str.Append("Event Energy Capacity: ").Append(this._eventEnergyCapacity).Append(", ");
			if(str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

using System;
using System.CodeDom.Compiler;
using System.Text;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class EventEnemy : Document,
		IEquatable<EventEnemy>,
		IComparable,
		IComparable<EventEnemy>
	{
		private readonly int hashCode;
		
		
		private readonly int _id;
		private readonly ReadOnlyList<EventEnemyLevel> _levelsByPower;
		
		
		public int Id { get { return this._id; } }
		public ReadOnlyList<EventEnemyLevel> LevelsByPower { get { return this._levelsByPower; } }
		
		public EventEnemy(int id, ReadOnlyList<EventEnemyLevel> levelsByPower)
		{
			
			this._id = id;
			this._levelsByPower = levelsByPower;
			Document.EmptyIfNull(ref this._levelsByPower);
			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
			for (int i = 0; i < this._levelsByPower.Count; i++)
			{
				this._levelsByPower[i].Apply(visitor);
			}
		}
		
		public Boolean Equals(EventEnemy other)
		{
			return this.Equals((object)other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is EventEnemy)) return false;
			if ((object)this == value) return true;
			if (value == null) return false;
			var other = (EventEnemy)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._levelsByPower, other._levelsByPower)
			;
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}
		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as EventEnemy);
		}
		public Int32 CompareTo(EventEnemy other)
		{
			if (other == null) return 1;
			return Id.CompareTo(other.Id);
		}
		public static Boolean operator ==(EventEnemy value1, EventEnemy value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(EventEnemy value1, EventEnemy value2) { return !Object.Equals(value1, value2); }
		
		
		private Int32 ComputeHashCode()
		{
			return 
				GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._levelsByPower)
			;
		}
		
		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Levels By Power: ").Append(this._levelsByPower).Append(", ");
			if (str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

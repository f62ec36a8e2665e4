using System;
using System.CodeDom.Compiler;
using System.Text;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class EventEnemyLevel : Document,
		IEquatable<EventEnemyLevel>,
		IComparable,
		IComparable<EventEnemyLevel>
	{
		private readonly int hashCode;
		
		
		private readonly int _id;
		private readonly int _playerPower;
		private readonly int _level;
		
		
		public int Id { get { return this._id; } }
		public int PlayerPower { get { return this._playerPower; } }
		public int Level { get { return this._level; } }
		
		public EventEnemyLevel(int id, int playerPower, int level)
		{
			
			this._id = id;
			this._playerPower = playerPower;
			this._level = level;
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

		}
		
		public Boolean Equals(EventEnemyLevel other)
		{
			return this.Equals((object)other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is EventEnemyLevel)) return false;
			if ((object)this == value) return true;
			if (value == null) return false;
			var other = (EventEnemyLevel)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._playerPower, other._playerPower)
				&& Document.AreEquals(this._level, other._level)
			;
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}
		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as EventEnemyLevel);
		}
		public Int32 CompareTo(EventEnemyLevel other)
		{
			if (other == null) return 1;
			return Id.CompareTo(other.Id);
		}
		public static Boolean operator ==(EventEnemyLevel value1, EventEnemyLevel value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(EventEnemyLevel value1, EventEnemyLevel value2) { return !Object.Equals(value1, value2); }
		
		
		private Int32 ComputeHashCode()
		{
			return 
				GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._playerPower)
				+ Document.GetHashCodeFor(this._level)
			;
		}
		
		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Player Power: ").Append(this._playerPower).Append(", ");
			str.Append("Level: ").Append(this._level).Append(", ");
			if (str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

using System.CodeDom.Compiler;
using System;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class BotPlaycardLevel : Document, IEquatable<BotPlaycardLevel>, IComparable, IComparable<BotPlaycardLevel>
	{
		private readonly Int32 hashCode;
		private readonly Int32 _id;
		private readonly Int32 _level;
		private readonly Int32 _power;
		
		public Int32 Id { get { return _id; } }
		public Int32 Level { get { return _level; } }
		public Int32 Power { get { return _power; } }
		
		public BotPlaycardLevel(Int32 id, Int32 level, Int32 power)
		{
			this._id = id;
			this._level = level;
			this._power = power;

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
		
		
		public Boolean Equals(BotPlaycardLevel other)
		{
			return ((Object)this).Equals(other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is BotPlaycardLevel)) return false;
			else if ((Object)this == value) return true;
			else if (value == null) return false;
			
			var other = (BotPlaycardLevel)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals<Int32>(this._id, other._id)
				&& Document.AreEquals<Int32>(this._level, other._level)
				&& Document.AreEquals<Int32>(this._power, other._power);
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as BotPlaycardLevel);
		}
		public Int32 CompareTo(BotPlaycardLevel other)
		{
			if (other == (BotPlaycardLevel)null) return 1;
			return this.Id.CompareTo(other.Id);
		}
		public static Boolean operator ==(BotPlaycardLevel value1, BotPlaycardLevel value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(BotPlaycardLevel value1, BotPlaycardLevel value2) { return !(Object.Equals(value1, value2)); }
		
		private Int32 ComputeHashCode()
		{
			unchecked
			{
				return GetType().Name.GetHashCode()
					+ Document.GetHashCodeFor<Int32>(this._id)
					+ Document.GetHashCodeFor<Int32>(this._level)
					+ Document.GetHashCodeFor<Int32>(this._power);
			}
		}

		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Level: ").Append(this._level).Append(", ");
			str.Append("Power: ").Append(this._power).Append(", ");
			if(str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

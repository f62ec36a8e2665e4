using System;
using System.CodeDom.Compiler;
using System.Text;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class SoundEventWeaponShot : Document,
		IEquatable<SoundEventWeaponShot>,
		IComparable,
		IComparable<SoundEventWeaponShot>
	{
		private readonly int hashCode;
		
		
		private readonly string _id;
		private readonly string _name;
		
		
		public string Id { get { return this._id; } }
		public string Name { get { return this._name; } }
		
		public SoundEventWeaponShot(string id, string name)
		{
			
			this._id = id;
			this._name = name;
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
		
		public Boolean Equals(SoundEventWeaponShot other)
		{
			return this.Equals((object)other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is SoundEventWeaponShot)) return false;
			if ((object)this == value) return true;
			if (value == null) return false;
			var other = (SoundEventWeaponShot)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._name, other._name)
			;
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}
		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as SoundEventWeaponShot);
		}
		public Int32 CompareTo(SoundEventWeaponShot other)
		{
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static Boolean operator ==(SoundEventWeaponShot value1, SoundEventWeaponShot value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(SoundEventWeaponShot value1, SoundEventWeaponShot value2) { return !Object.Equals(value1, value2); }
		
		
		private Int32 ComputeHashCode()
		{
			return 
				GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._name)
			;
		}
		
		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Name: ").Append(this._name).Append(", ");
			if (str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

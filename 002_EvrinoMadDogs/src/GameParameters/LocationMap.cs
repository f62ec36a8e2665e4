using System;
using System.CodeDom.Compiler;
using System.Text;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class LocationMap : Document,
		IEquatable<LocationMap>,
		IComparable,
		IComparable<LocationMap>
	{
		private readonly int hashCode;
		
		
		private readonly string _id;
		private readonly LocalizedString _title;
		private readonly DocumentReference<LocationGang> _raidRequiredGang;
		private readonly bool _isPublished;
		
		
		public string Id { get { return this._id; } }
		public string Title { get { return (this._title != null ? this._title.Value : (string)null); } }
		public LocationGang RaidRequiredGang { get { return (this._raidRequiredGang != null ? this._raidRequiredGang.Value : null); } }
		public bool IsPublished { get { return this._isPublished; } }
		
		public LocationMap(string id, LocalizedString title, DocumentReference<LocationGang> raidRequiredGang, bool isPublished)
		{
			
			this._id = id;
			this._title = title;
			this._raidRequiredGang = raidRequiredGang;
			this._isPublished = isPublished;
			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			if (this._raidRequiredGang != null)
			{
				this._raidRequiredGang.Resolve(gameData.FindDocument);
			}
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");
			if (this._title != null) this._title.SetLanguage(languageId);
		}
		
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);

		}
		
		public Boolean Equals(LocationMap other)
		{
			return this.Equals((object)other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is LocationMap)) return false;
			if ((object)this == value) return true;
			if (value == null) return false;
			var other = (LocationMap)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._title, other._title)
				&& Document.AreEquals(this._raidRequiredGang, other._raidRequiredGang)
				&& Document.AreEquals(this._isPublished, other._isPublished)
			;
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}
		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as LocationMap);
		}
		public Int32 CompareTo(LocationMap other)
		{
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static Boolean operator ==(LocationMap value1, LocationMap value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(LocationMap value1, LocationMap value2) { return !Object.Equals(value1, value2); }
		
		
		private Int32 ComputeHashCode()
		{
			return 
				GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._title)
				+ Document.GetHashCodeFor(this._raidRequiredGang)
				+ Document.GetHashCodeFor(this._isPublished)
			;
		}
		
		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Title: ").Append((string)this._title).Append(", ");
			str.Append("Raid Required Gang: ").Append(this._raidRequiredGang).Append(", ");
			str.Append("Is Published: ").Append(this._isPublished).Append(", ");
			if (str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

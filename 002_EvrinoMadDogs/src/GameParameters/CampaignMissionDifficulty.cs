using System;
using System.CodeDom.Compiler;
using System.Text;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class CampaignMissionDifficulty : Document,
		IEquatable<CampaignMissionDifficulty>,
		IComparable,
		IComparable<CampaignMissionDifficulty>
	{
		private readonly int hashCode;
		
		
		private readonly string _id;
		private readonly LocalizedString _name;
		private readonly float _topBound;
		private readonly CampaignMissionDifficultyColorName _colorName;
		
		
		public string Id { get { return this._id; } }
		public string Name { get { return (this._name != null ? this._name.Value : (string)null); } }
		public float TopBound { get { return this._topBound; } }
		public CampaignMissionDifficultyColorName ColorName { get { return this._colorName; } }
		
		public CampaignMissionDifficulty(string id, LocalizedString name, float topBound, CampaignMissionDifficultyColorName colorName)
		{
			
			this._id = id;
			this._name = name;
			this._topBound = topBound;
			this._colorName = colorName;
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
			if (this._name != null) this._name.SetLanguage(languageId);
		}
		
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);

		}
		
		public Boolean Equals(CampaignMissionDifficulty other)
		{
			return this.Equals((object)other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is CampaignMissionDifficulty)) return false;
			if ((object)this == value) return true;
			if (value == null) return false;
			var other = (CampaignMissionDifficulty)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._name, other._name)
				&& Document.AreEquals(this._topBound, other._topBound)
				&& Document.AreEquals(this._colorName, other._colorName)
			;
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}
		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as CampaignMissionDifficulty);
		}
		public Int32 CompareTo(CampaignMissionDifficulty other)
		{
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static Boolean operator ==(CampaignMissionDifficulty value1, CampaignMissionDifficulty value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(CampaignMissionDifficulty value1, CampaignMissionDifficulty value2) { return !Object.Equals(value1, value2); }
		
		
		private Int32 ComputeHashCode()
		{
			return 
				GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._name)
				+ Document.GetHashCodeFor(this._topBound)
				+ Document.GetHashCodeFor(this._colorName)
			;
		}
		
		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Name: ").Append((string)this._name).Append(", ");
			str.Append("Top Bound: ").Append(this._topBound).Append(", ");
			str.Append("Color: ").Append(this._colorName).Append(", ");
			if (str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

using System;
using System.CodeDom.Compiler;
using System.Text;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class TutorialGdAi : Document,
		IEquatable<TutorialGdAi>,
		IComparable,
		IComparable<TutorialGdAi>
	{
		private readonly int hashCode;
		
		
		private readonly string _id;
		private readonly ReadOnlyList<TutorialAiActionStep> _steps;
		private readonly bool _aiAfterSteps;
		private readonly ReadOnlyList<DocumentReference<CampaignMission>> _missions;
		
		private ReadOnlyList<CampaignMission> _missions_Dereferenced;
		
		public string Id { get { return this._id; } }
		public ReadOnlyList<TutorialAiActionStep> Steps { get { return this._steps; } }
		public bool AiAfterSteps { get { return this._aiAfterSteps; } }
		public ReadOnlyList<CampaignMission> Missions { get { return DereferenceCollection(this._missions, ref this._missions_Dereferenced); } }
		
		public TutorialGdAi(string id, ReadOnlyList<TutorialAiActionStep> steps, bool aiAfterSteps, ReadOnlyList<DocumentReference<CampaignMission>> missions)
		{
			
			this._id = id;
			this._steps = steps;
			Document.EmptyIfNull(ref this._steps);
			this._aiAfterSteps = aiAfterSteps;
			this._missions = missions;
			Document.EmptyIfNull(ref this._missions);
			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			foreach (var item in this._missions)
			{
				item.Resolve(gameData.FindDocument);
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
			for (int i = 0; i < this._steps.Count; i++)
			{
				this._steps[i].Apply(visitor);
			}
		}
		
		public Boolean Equals(TutorialGdAi other)
		{
			return this.Equals((object)other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is TutorialGdAi)) return false;
			if ((object)this == value) return true;
			if (value == null) return false;
			var other = (TutorialGdAi)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._steps, other._steps)
				&& Document.AreEquals(this._aiAfterSteps, other._aiAfterSteps)
				&& Document.AreEquals(this._missions, other._missions)
			;
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}
		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as TutorialGdAi);
		}
		public Int32 CompareTo(TutorialGdAi other)
		{
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static Boolean operator ==(TutorialGdAi value1, TutorialGdAi value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(TutorialGdAi value1, TutorialGdAi value2) { return !Object.Equals(value1, value2); }
		
		
		private Int32 ComputeHashCode()
		{
			return 
				GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._steps)
				+ Document.GetHashCodeFor(this._aiAfterSteps)
				+ Document.GetHashCodeFor(this._missions)
			;
		}
		
		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Steps: ").Append(this._steps).Append(", ");
			str.Append("Ai After Steps: ").Append(this._aiAfterSteps).Append(", ");
			str.Append("Missions: ").Append(this._missions).Append(", ");
			if (str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

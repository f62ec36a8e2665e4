namespace Evrino.MadDogs.GameParameters {
	using global::System;
	using global::System.CodeDom.Compiler;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using global::Evrino.MadDogs;

	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class TalentTrainingTemplate : Document, IEquatable<TalentTrainingTemplate>, IComparable, IComparable<TalentTrainingTemplate> {
		private readonly int hashCode;
		private readonly Int32 _id;
		private readonly ItemWithQuantity _costOfTraining;
		private readonly System.TimeSpan _time;

		public Int32 Id { get { return this._id; } }
		public ItemWithQuantity CostOfTraining { get { return this._costOfTraining; } }
		public System.TimeSpan Time { get { return this._time; } }
				
		public TalentTrainingTemplate(Int32 id, ItemWithQuantity costOfTraining, System.TimeSpan time) {
			this._id = id;
			this._costOfTraining = costOfTraining;
			this._time = time;
			this.hashCode = this.ComputeHashCode();
			
		}
		
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
		}

		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
			if (this._costOfTraining != null) {
				(this._costOfTraining).Apply(visitor);
			}
		}

		public Boolean Equals(TalentTrainingTemplate other) {
			return ((Object)this).Equals(other);
		}

		public override Boolean Equals(Object value) {
			if (!(value is TalentTrainingTemplate)) return false;
			else if (Object.ReferenceEquals(this, value)) return true;
			else if (value == null) return false;

			var obj = (TalentTrainingTemplate)value;
			return this.GetHashCode() == obj.GetHashCode()
				&& Document.AreEquals(this._id, obj._id) 
				&& Document.AreEquals(this._costOfTraining, obj._costOfTraining) 
				&& Document.AreEquals(this._time, obj._time) 
				;
		}

		public override Int32 GetHashCode() {
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj) {
			return this.CompareTo(obj as TalentTrainingTemplate);
		}

		public Int32 CompareTo(TalentTrainingTemplate other) {
			if (other == (TalentTrainingTemplate)null) return 1;
			return this.Id.CompareTo(other.Id);
		}

		public static Boolean operator ==(TalentTrainingTemplate value1, TalentTrainingTemplate value2) {
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(TalentTrainingTemplate value1, TalentTrainingTemplate value2) {
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode() {
			return GetType().Name.GetHashCode() + Document.GetHashCodeFor(this._id) + Document.GetHashCodeFor(this._costOfTraining) + Document.GetHashCodeFor(this._time) ;
		}

		public override String ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Cost Of Training: ").Append(this._costOfTraining).Append(", ");
			sb.Append("Time: ").Append(this._time).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

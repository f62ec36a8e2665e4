namespace Evrino.MadDogs.GameParameters {
	using global::System;
	using global::System.CodeDom.Compiler;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using global::Evrino.MadDogs;

	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class DailyQuestSettings : Document, IEquatable<DailyQuestSettings>, IComparable, IComparable<DailyQuestSettings> {
		private readonly int hashCode;
		private readonly Int32 _id;
		private readonly System.TimeSpan _timeOnDayUpdate;
		private readonly System.TimeSpan _updatePeriod;
		private readonly ReadOnlyList<DailyQuestCostRewardTemplate> _rewards;

		public Int32 Id { get { return this._id; } }
		public System.TimeSpan TimeOnDayUpdate { get { return this._timeOnDayUpdate; } }
		public System.TimeSpan UpdatePeriod { get { return this._updatePeriod; } }
		public ReadOnlyList<DailyQuestCostRewardTemplate> Rewards { get { return this._rewards; } }
				
		public DailyQuestSettings(Int32 id, System.TimeSpan timeOnDayUpdate, System.TimeSpan updatePeriod, ReadOnlyList<DailyQuestCostRewardTemplate> rewards) {
			this._id = id;
			this._timeOnDayUpdate = timeOnDayUpdate;
			this._updatePeriod = updatePeriod;
			this._rewards = rewards;
			Document.EmptyIfNull(ref this._rewards);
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
			for (var i = 0; i < this._rewards.Count; i++) {
				(this._rewards[i]).Apply(visitor);
			}
		}

		public Boolean Equals(DailyQuestSettings other) {
			return ((Object)this).Equals(other);
		}

		public override Boolean Equals(Object value) {
			if (!(value is DailyQuestSettings)) return false;
			else if (Object.ReferenceEquals(this, value)) return true;
			else if (value == null) return false;

			var obj = (DailyQuestSettings)value;
			return this.GetHashCode() == obj.GetHashCode()
				&& Document.AreEquals(this._id, obj._id) 
				&& Document.AreEquals(this._timeOnDayUpdate, obj._timeOnDayUpdate) 
				&& Document.AreEquals(this._updatePeriod, obj._updatePeriod) 
				&& Document.AreEquals(this._rewards, obj._rewards) 
				;
		}

		public override Int32 GetHashCode() {
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj) {
			return this.CompareTo(obj as DailyQuestSettings);
		}

		public Int32 CompareTo(DailyQuestSettings other) {
			if (other == (DailyQuestSettings)null) return 1;
			return this.Id.CompareTo(other.Id);
		}

		public static Boolean operator ==(DailyQuestSettings value1, DailyQuestSettings value2) {
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(DailyQuestSettings value1, DailyQuestSettings value2) {
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode() {
			return GetType().Name.GetHashCode() + Document.GetHashCodeFor(this._id) + Document.GetHashCodeFor(this._timeOnDayUpdate) + Document.GetHashCodeFor(this._updatePeriod) + Document.GetHashCodeFor(this._rewards) ;
		}

		public override String ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Time On Day Update: ").Append(this._timeOnDayUpdate).Append(", ");
			sb.Append("Update Period: ").Append(this._updatePeriod).Append(", ");
			sb.Append("Rewards: ").Append(this._rewards).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

using System.CodeDom.Compiler;
using System;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class TournamentSettings : Document, IEquatable<TournamentSettings>, IComparable, IComparable<TournamentSettings>
	{
		private readonly Int32 hashCode;
		private readonly Int32 _id;
		private readonly Single _tournamentPassMoneyMultiplier;
		private readonly Int32 _ratingGroupSize;
		private readonly DocumentReference<CaseTemplate> _tournamentCase;
		private readonly ItemWithQuantity _tournamentCaseCost;
		private readonly TimeSpan _tournamentPassTime;
		private readonly ReadOnlyList<ItemWithQuantity> _overrideRewards;
		
		public Int32 Id { get { return _id; } }
		public Single TournamentPassMoneyMultiplier { get { return _tournamentPassMoneyMultiplier; } }
		public Int32 RatingGroupSize { get { return _ratingGroupSize; } }
		public CaseTemplate TournamentCase { get { return _tournamentCase != null ? _tournamentCase.Value : null; } }
		public ItemWithQuantity TournamentCaseCost { get { return _tournamentCaseCost; } }
		public TimeSpan TournamentPassTime { get { return _tournamentPassTime; } }
		public ReadOnlyList<ItemWithQuantity> OverrideRewards { get { return _overrideRewards; } }
		
		public TournamentSettings(Int32 id, Single tournamentPassMoneyMultiplier, Int32 ratingGroupSize, DocumentReference<CaseTemplate> tournamentCase, ItemWithQuantity tournamentCaseCost, TimeSpan tournamentPassTime, ReadOnlyList<ItemWithQuantity> overrideRewards)
		{
			this._id = id;
			this._tournamentPassMoneyMultiplier = tournamentPassMoneyMultiplier;
			this._ratingGroupSize = ratingGroupSize;
			this._tournamentCase = tournamentCase;
			this._tournamentCaseCost = tournamentCaseCost;
			this._tournamentPassTime = tournamentPassTime;
			this._overrideRewards = overrideRewards;

			Document.EmptyIfNull<ItemWithQuantity>(ref this._overrideRewards);

			this.hashCode = this.ComputeHashCode();
		}
		
		protected internal override void Init(GameData gameData, String languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			
			if(_tournamentCase != null)
				_tournamentCase.Resolve(gameData.FindDocument);
			
		}
		protected internal override void SetLanguage(String languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
			if(_tournamentCaseCost != null)
				_tournamentCaseCost.Apply(visitor);
			for (var i = 0; i < this._overrideRewards.Count; i++)
				this._overrideRewards[i].Apply(visitor);
		}
		
		
		public Boolean Equals(TournamentSettings other)
		{
			return ((Object)this).Equals(other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is TournamentSettings)) return false;
			else if ((Object)this == value) return true;
			else if (value == null) return false;
			
			var other = (TournamentSettings)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals<Int32>(this._id, other._id)
				&& Document.AreEquals<Single>(this._tournamentPassMoneyMultiplier, other._tournamentPassMoneyMultiplier)
				&& Document.AreEquals<Int32>(this._ratingGroupSize, other._ratingGroupSize)
				&& Document.AreEquals<DocumentReference<CaseTemplate>>(this._tournamentCase, other._tournamentCase)
				&& Document.AreEquals<ItemWithQuantity>(this._tournamentCaseCost, other._tournamentCaseCost)
				&& Document.AreEquals<TimeSpan>(this._tournamentPassTime, other._tournamentPassTime)
				&& Document.AreEquals<ItemWithQuantity>(this._overrideRewards, other._overrideRewards);
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as TournamentSettings);
		}
		public Int32 CompareTo(TournamentSettings other)
		{
			if (other == (TournamentSettings)null) return 1;
			return this.Id.CompareTo(other.Id);
		}
		public static Boolean operator ==(TournamentSettings value1, TournamentSettings value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(TournamentSettings value1, TournamentSettings value2) { return !(Object.Equals(value1, value2)); }
		
		private Int32 ComputeHashCode()
		{
			unchecked
			{
				return GetType().Name.GetHashCode()
					+ Document.GetHashCodeFor<Int32>(this._id)
					+ Document.GetHashCodeFor<Single>(this._tournamentPassMoneyMultiplier)
					+ Document.GetHashCodeFor<Int32>(this._ratingGroupSize)
					+ Document.GetHashCodeFor<DocumentReference<CaseTemplate>>(this._tournamentCase)
					+ Document.GetHashCodeFor<ItemWithQuantity>(this._tournamentCaseCost)
					+ Document.GetHashCodeFor<TimeSpan>(this._tournamentPassTime)
					+ Document.GetHashCodeFor<ItemWithQuantity>(this._overrideRewards);
			}
		}

		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Tournament Pass Money Multiplier: ").Append(this._tournamentPassMoneyMultiplier).Append(", ");
			str.Append("Rating Group Size: ").Append(this._ratingGroupSize).Append(", ");
			str.Append("Tournament Case: ").Append(this._tournamentCase).Append(", ");
			str.Append("Tournament Case Cost: ").Append(this._tournamentCaseCost).Append(", ");
			str.Append("Tournament Pass Time: ").Append(this._tournamentPassTime).Append(", ");
			str.Append("Override Rewards: ").Append(this._overrideRewards).Append(", ");
			if(str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

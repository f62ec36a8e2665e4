using System.CodeDom.Compiler;
using System;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class BattlePassMilestone : Document, IEquatable<BattlePassMilestone>, IComparable, IComparable<BattlePassMilestone>
	{
		private readonly Int32 hashCode;
		private readonly Int32 _id;
		private readonly Int32 _milestone;
		private readonly Int32 _score;
		private readonly ItemWithQuantity _freeReward;
		private readonly ItemWithQuantity _premiumReward;
		
		public Int32 Id { get { return _id; } }
		public Int32 Milestone { get { return _milestone; } }
		public Int32 Score { get { return _score; } }
		public ItemWithQuantity FreeReward { get { return _freeReward; } }
		public ItemWithQuantity PremiumReward { get { return _premiumReward; } }
		
		public BattlePassMilestone(Int32 id, Int32 milestone, Int32 score, ItemWithQuantity freeReward, ItemWithQuantity premiumReward)
		{
			this._id = id;
			this._milestone = milestone;
			this._score = score;
			this._freeReward = freeReward;
			this._premiumReward = premiumReward;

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
			if(_freeReward != null)
				_freeReward.Apply(visitor);
			if(_premiumReward != null)
				_premiumReward.Apply(visitor);
		}
		
		
		public Boolean Equals(BattlePassMilestone other)
		{
			return ((Object)this).Equals(other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is BattlePassMilestone)) return false;
			else if ((Object)this == value) return true;
			else if (value == null) return false;
			
			var other = (BattlePassMilestone)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals<Int32>(this._id, other._id)
				&& Document.AreEquals<Int32>(this._milestone, other._milestone)
				&& Document.AreEquals<Int32>(this._score, other._score)
				&& Document.AreEquals<ItemWithQuantity>(this._freeReward, other._freeReward)
				&& Document.AreEquals<ItemWithQuantity>(this._premiumReward, other._premiumReward);
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as BattlePassMilestone);
		}
		public Int32 CompareTo(BattlePassMilestone other)
		{
			if (other == (BattlePassMilestone)null) return 1;
			return this.Id.CompareTo(other.Id);
		}
		public static Boolean operator ==(BattlePassMilestone value1, BattlePassMilestone value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(BattlePassMilestone value1, BattlePassMilestone value2) { return !(Object.Equals(value1, value2)); }
		
		private Int32 ComputeHashCode()
		{
			unchecked
			{
				return GetType().Name.GetHashCode()
					+ Document.GetHashCodeFor<Int32>(this._id)
					+ Document.GetHashCodeFor<Int32>(this._milestone)
					+ Document.GetHashCodeFor<Int32>(this._score)
					+ Document.GetHashCodeFor<ItemWithQuantity>(this._freeReward)
					+ Document.GetHashCodeFor<ItemWithQuantity>(this._premiumReward);
			}
		}

		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Milestone: ").Append(this._milestone).Append(", ");
			str.Append("Score: ").Append(this._score).Append(", ");
			str.Append("Free Reward: ").Append(this._freeReward).Append(", ");
			str.Append("Premium Reward: ").Append(this._premiumReward).Append(", ");
			if(str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

using System.CodeDom.Compiler;
using System;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class BattlePassSettings : Document, IEquatable<BattlePassSettings>, IComparable, IComparable<BattlePassSettings>
	{
		private readonly Int32 hashCode;
		private readonly String _id;
		private readonly TimeSpan _dayDuration;
		private readonly DocumentReference<InAppPurchase> _battlePassInAppPurchase;
		private readonly DocumentReference<InAppPurchase> _firstBattlePassInAppPurchase;
		
		public String Id { get { return _id; } }
		public TimeSpan DayDuration { get { return _dayDuration; } }
		public InAppPurchase BattlePassInAppPurchase { get { return _battlePassInAppPurchase != null ? _battlePassInAppPurchase.Value : null; } }
		public InAppPurchase FirstBattlePassInAppPurchase { get { return _firstBattlePassInAppPurchase != null ? _firstBattlePassInAppPurchase.Value : null; } }
		
		public BattlePassSettings(String id, TimeSpan dayDuration, DocumentReference<InAppPurchase> battlePassInAppPurchase, DocumentReference<InAppPurchase> firstBattlePassInAppPurchase)
		{
			this._id = id;
			this._dayDuration = dayDuration;
			this._battlePassInAppPurchase = battlePassInAppPurchase;
			this._firstBattlePassInAppPurchase = firstBattlePassInAppPurchase;

			this.hashCode = this.ComputeHashCode();
		}
		
		protected internal override void Init(GameData gameData, String languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			
			if(_battlePassInAppPurchase != null)
				_battlePassInAppPurchase.Resolve(gameData.FindDocument);
			if(_firstBattlePassInAppPurchase != null)
				_firstBattlePassInAppPurchase.Resolve(gameData.FindDocument);
			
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
		
		
		public Boolean Equals(BattlePassSettings other)
		{
			return ((Object)this).Equals(other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is BattlePassSettings)) return false;
			else if ((Object)this == value) return true;
			else if (value == null) return false;
			
			var other = (BattlePassSettings)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals<String>(this._id, other._id)
				&& Document.AreEquals<TimeSpan>(this._dayDuration, other._dayDuration)
				&& Document.AreEquals<DocumentReference<InAppPurchase>>(this._battlePassInAppPurchase, other._battlePassInAppPurchase)
				&& Document.AreEquals<DocumentReference<InAppPurchase>>(this._firstBattlePassInAppPurchase, other._firstBattlePassInAppPurchase);
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as BattlePassSettings);
		}
		public Int32 CompareTo(BattlePassSettings other)
		{
			if (other == (BattlePassSettings)null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static Boolean operator ==(BattlePassSettings value1, BattlePassSettings value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(BattlePassSettings value1, BattlePassSettings value2) { return !(Object.Equals(value1, value2)); }
		
		private Int32 ComputeHashCode()
		{
			unchecked
			{
				return GetType().Name.GetHashCode()
					+ Document.GetHashCodeFor<String>(this._id)
					+ Document.GetHashCodeFor<TimeSpan>(this._dayDuration)
					+ Document.GetHashCodeFor<DocumentReference<InAppPurchase>>(this._battlePassInAppPurchase)
					+ Document.GetHashCodeFor<DocumentReference<InAppPurchase>>(this._firstBattlePassInAppPurchase);
			}
		}

		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Day Duration: ").Append(this._dayDuration).Append(", ");
			str.Append("Battle Pass In App Purchase: ").Append(this._battlePassInAppPurchase).Append(", ");
			str.Append("First Battle Pass In App Purchase: ").Append(this._firstBattlePassInAppPurchase).Append(", ");
			if(str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

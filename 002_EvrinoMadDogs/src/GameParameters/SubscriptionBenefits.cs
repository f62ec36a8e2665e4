using System;
using System.CodeDom.Compiler;
using System.Text;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class SubscriptionBenefits : Document,
		IEquatable<SubscriptionBenefits>,
		IComparable,
		IComparable<SubscriptionBenefits>
	{
		private readonly int hashCode;
		
		
		private readonly int _id;
		private readonly SubscriptionBenefitsIcon _icon;
		private readonly LocalizedString _text;
		
		
		public int Id { get { return this._id; } }
		public SubscriptionBenefitsIcon Icon { get { return this._icon; } }
		public string Text { get { return (this._text != null ? this._text.Value : (string)null); } }
		
		public SubscriptionBenefits(int id, SubscriptionBenefitsIcon icon, LocalizedString text)
		{
			
			this._id = id;
			this._icon = icon;
			this._text = text;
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
			if (this._text != null) this._text.SetLanguage(languageId);
		}
		
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);

		}
		
		public Boolean Equals(SubscriptionBenefits other)
		{
			return this.Equals((object)other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is SubscriptionBenefits)) return false;
			if ((object)this == value) return true;
			if (value == null) return false;
			var other = (SubscriptionBenefits)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._icon, other._icon)
				&& Document.AreEquals(this._text, other._text)
			;
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}
		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as SubscriptionBenefits);
		}
		public Int32 CompareTo(SubscriptionBenefits other)
		{
			if (other == null) return 1;
			return Id.CompareTo(other.Id);
		}
		public static Boolean operator ==(SubscriptionBenefits value1, SubscriptionBenefits value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(SubscriptionBenefits value1, SubscriptionBenefits value2) { return !Object.Equals(value1, value2); }
		
		
		private Int32 ComputeHashCode()
		{
			return 
				GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._icon)
				+ Document.GetHashCodeFor(this._text)
			;
		}
		
		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Icon: ").Append(this._icon).Append(", ");
			str.Append("Text: ").Append((string)this._text).Append(", ");
			if (str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}
}

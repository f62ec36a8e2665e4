namespace Evrino.MadDogs.GameParameters {
	using global::System;
	using global::System.CodeDom.Compiler;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using global::Evrino.MadDogs;

	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class TalentTemplate : Document, IEquatable<TalentTemplate>, IComparable, IComparable<TalentTemplate> {
		private readonly int hashCode;
		private readonly String _id;
		private readonly ItemTemplate _item;
		private readonly ReadOnlyList<AbilityTemplate> _grantedAbilities;

		public String Id { get { return this._id; } }
		public ItemTemplate Item { get { return this._item; } }
		public ReadOnlyList<AbilityTemplate> GrantedAbilities { get { return this._grantedAbilities; } }
				
		public TalentTemplate(String id, ItemTemplate item, ReadOnlyList<AbilityTemplate> grantedAbilities) {
			this._id = id;
			this._item = item;
			this._grantedAbilities = grantedAbilities;
			Document.EmptyIfNull(ref this._grantedAbilities);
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
			if (this._item != null) {
				(this._item).Apply(visitor);
			}
			for (var i = 0; i < this._grantedAbilities.Count; i++) {
				(this._grantedAbilities[i]).Apply(visitor);
			}
		}

		public Boolean Equals(TalentTemplate other) {
			return ((Object)this).Equals(other);
		}

		public override Boolean Equals(Object value) {
			if (!(value is TalentTemplate)) return false;
			else if (Object.ReferenceEquals(this, value)) return true;
			else if (value == null) return false;

			var obj = (TalentTemplate)value;
			return this.GetHashCode() == obj.GetHashCode()
				&& Document.AreEquals(this._id, obj._id) 
				&& Document.AreEquals(this._item, obj._item) 
				&& Document.AreEquals(this._grantedAbilities, obj._grantedAbilities) 
				;
		}

		public override Int32 GetHashCode() {
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj) {
			return this.CompareTo(obj as TalentTemplate);
		}

		public Int32 CompareTo(TalentTemplate other) {
			if (other == (TalentTemplate)null) return 1;
			return StringComparer.Ordinal.Compare(this.Id, other.Id);
		}

		public static Boolean operator ==(TalentTemplate value1, TalentTemplate value2) {
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(TalentTemplate value1, TalentTemplate value2) {
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode() {
			return GetType().Name.GetHashCode() + Document.GetHashCodeFor(this._id) + Document.GetHashCodeFor(this._item) + Document.GetHashCodeFor(this._grantedAbilities) ;
		}

		public override String ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Item: ").Append(this._item).Append(", ");
			sb.Append("Granted Abilities: ").Append(this._grantedAbilities).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

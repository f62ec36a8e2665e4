namespace Evrino.MadDogs.GameParameters {
	using global::System;
	using global::System.CodeDom.Compiler;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using global::Evrino.MadDogs;

	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class AnimationSoundEvent : Document, IEquatable<AnimationSoundEvent>, IComparable, IComparable<AnimationSoundEvent> {
		private readonly int hashCode;
		private readonly String _id;
		private readonly String _name;

		public String Id { get { return this._id; } }
		public String Name { get { return this._name; } }
				
		public AnimationSoundEvent(String id, String name) {
			this._id = id;
			this._name = name;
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
		}

		public Boolean Equals(AnimationSoundEvent other) {
			return ((Object)this).Equals(other);
		}

		public override Boolean Equals(Object value) {
			if (!(value is AnimationSoundEvent)) return false;
			else if (Object.ReferenceEquals(this, value)) return true;
			else if (value == null) return false;

			var obj = (AnimationSoundEvent)value;
			return this.GetHashCode() == obj.GetHashCode()
				&& Document.AreEquals(this._id, obj._id) 
				&& Document.AreEquals(this._name, obj._name) 
				;
		}

		public override Int32 GetHashCode() {
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj) {
			return this.CompareTo(obj as AnimationSoundEvent);
		}

		public Int32 CompareTo(AnimationSoundEvent other) {
			if (other == (AnimationSoundEvent)null) return 1;
			return StringComparer.Ordinal.Compare(this.Id, other.Id);
		}

		public static Boolean operator ==(AnimationSoundEvent value1, AnimationSoundEvent value2) {
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(AnimationSoundEvent value1, AnimationSoundEvent value2) {
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode() {
			return GetType().Name.GetHashCode() + Document.GetHashCodeFor(this._id) + Document.GetHashCodeFor(this._name) ;
		}

		public override String ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Name: ").Append(this._name).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

namespace Evrino.MadDogs.GameParameters {
	using global::System;
	using global::System.CodeDom.Compiler;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using global::Evrino.MadDogs;

	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class TutorialBattleHints : Document, IEquatable<TutorialBattleHints>, IComparable, IComparable<TutorialBattleHints> {
		private readonly int hashCode;
		private readonly String _id;
		private readonly LocalizedString _message;
		private readonly DocumentReference<PlaycardIconSet> _icon;
		private readonly TutorialBattleHintsPositionOnScreen _positionOnScreen;
		private readonly SizeOfIcon _typeOfIcon;
		private readonly Int32 _offsetX;
		private readonly Int32 _offsetY;

		public String Id { get { return this._id; } }
		public String Message { get { return this._message != null ? this._message.Value : null; } }
		public PlaycardIconSet Icon { get { return this._icon != null ? this._icon.Value : null; } }
		public TutorialBattleHintsPositionOnScreen PositionOnScreen { get { return this._positionOnScreen; } }
		public SizeOfIcon TypeOfIcon { get { return this._typeOfIcon; } }
		public Int32 OffsetX { get { return this._offsetX; } }
		public Int32 OffsetY { get { return this._offsetY; } }
				
		public TutorialBattleHints(String id, LocalizedString message, DocumentReference<PlaycardIconSet> icon, TutorialBattleHintsPositionOnScreen positionOnScreen, SizeOfIcon typeOfIcon, Int32 offsetX, Int32 offsetY) {
			this._id = id;
			this._message = message;
			this._icon = icon;
			this._positionOnScreen = positionOnScreen;
			this._typeOfIcon = typeOfIcon;
			this._offsetX = offsetX;
			this._offsetY = offsetY;
			this.hashCode = this.ComputeHashCode();
			
		}
		
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			if (this._icon != null) {
				this._icon.Resolve(gameData.FindDocument);
			}
		}

		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
			if (this._message != null) this._message.SetLanguage(languageId);
		}
		
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		public Boolean Equals(TutorialBattleHints other) {
			return ((Object)this).Equals(other);
		}

		public override Boolean Equals(Object value) {
			if (!(value is TutorialBattleHints)) return false;
			else if (Object.ReferenceEquals(this, value)) return true;
			else if (value == null) return false;

			var obj = (TutorialBattleHints)value;
			return this.GetHashCode() == obj.GetHashCode()
				&& Document.AreEquals(this._id, obj._id) 
				&& Document.AreEquals(this._message, obj._message) 
				&& Document.AreEquals(this._icon, obj._icon) 
				&& Document.AreEquals(this._positionOnScreen, obj._positionOnScreen) 
				&& Document.AreEquals(this._typeOfIcon, obj._typeOfIcon) 
				&& Document.AreEquals(this._offsetX, obj._offsetX) 
				&& Document.AreEquals(this._offsetY, obj._offsetY) 
				;
		}

		public override Int32 GetHashCode() {
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj) {
			return this.CompareTo(obj as TutorialBattleHints);
		}

		public Int32 CompareTo(TutorialBattleHints other) {
			if (other == (TutorialBattleHints)null) return 1;
			return StringComparer.Ordinal.Compare(this.Id, other.Id);
		}

		public static Boolean operator ==(TutorialBattleHints value1, TutorialBattleHints value2) {
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(TutorialBattleHints value1, TutorialBattleHints value2) {
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode() {
			return GetType().Name.GetHashCode() + Document.GetHashCodeFor(this._id) + Document.GetHashCodeFor(this._message) + Document.GetHashCodeFor(this._icon) + Document.GetHashCodeFor(this._positionOnScreen) + Document.GetHashCodeFor(this._typeOfIcon) + Document.GetHashCodeFor(this._offsetX) + Document.GetHashCodeFor(this._offsetY) ;
		}

		public override String ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Message: ").Append((String)this._message).Append(", ");
			sb.Append("Icon: ").Append(this._icon).Append(", ");
			sb.Append("Position On Screen: ").Append(this._positionOnScreen).Append(", ");
			sb.Append("Type Of Icon: ").Append(this._typeOfIcon).Append(", ");
			sb.Append("Offset X: ").Append(this._offsetX).Append(", ");
			sb.Append("Offset Y: ").Append(this._offsetY).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}

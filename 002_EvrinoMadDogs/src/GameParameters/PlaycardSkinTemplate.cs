using System.CodeDom.Compiler;
using System;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed partial class PlaycardSkinTemplate : Document, IEquatable<PlaycardSkinTemplate>, IComparable, IComparable<PlaycardSkinTemplate>
	{
		private readonly Int32 hashCode;
		private readonly String _id;
		private readonly ItemTemplate _item;
		private readonly Boolean _isDefault;
		private readonly PlaycardSkinTemplateSex _sex;
		private readonly DocumentReference<PlaycardIconSet> _iconSet;
		private readonly DocumentReference<PlaycardPrefab> _prefab;
		
		public String Id { get { return _id; } }
		public ItemTemplate Item { get { return _item; } }
		public Boolean IsDefault { get { return _isDefault; } }
		public PlaycardSkinTemplateSex Sex { get { return _sex; } }
		public PlaycardIconSet IconSet { get { return _iconSet != null ? _iconSet.Value : null; } }
		public PlaycardPrefab Prefab { get { return _prefab != null ? _prefab.Value : null; } }
		
		public PlaycardSkinTemplate(String id, ItemTemplate item, Boolean isDefault, PlaycardSkinTemplateSex sex, DocumentReference<PlaycardIconSet> iconSet, DocumentReference<PlaycardPrefab> prefab)
		{
			this._id = id;
			this._item = item;
			this._isDefault = isDefault;
			this._sex = sex;
			this._iconSet = iconSet;
			this._prefab = prefab;

			this.hashCode = this.ComputeHashCode();
		}
		
		protected internal override void Init(GameData gameData, String languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			
			if(_iconSet != null)
				_iconSet.Resolve(gameData.FindDocument);
			if(_prefab != null)
				_prefab.Resolve(gameData.FindDocument);
			
		}
		protected internal override void SetLanguage(String languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
			if(_item != null)
				_item.Apply(visitor);
		}
		
		
		public Boolean Equals(PlaycardSkinTemplate other)
		{
			return ((Object)this).Equals(other);
		}
		public override Boolean Equals(Object value)
		{
			if (!(value is PlaycardSkinTemplate)) return false;
			else if ((Object)this == value) return true;
			else if (value == null) return false;
			
			var other = (PlaycardSkinTemplate)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals<String>(this._id, other._id)
				&& Document.AreEquals<ItemTemplate>(this._item, other._item)
				&& Document.AreEquals<Boolean>(this._isDefault, other._isDefault)
				&& Document.AreEquals<PlaycardSkinTemplateSex>(this._sex, other._sex)
				&& Document.AreEquals<DocumentReference<PlaycardIconSet>>(this._iconSet, other._iconSet)
				&& Document.AreEquals<DocumentReference<PlaycardPrefab>>(this._prefab, other._prefab);
		}
		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as PlaycardSkinTemplate);
		}
		public Int32 CompareTo(PlaycardSkinTemplate other)
		{
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static Boolean operator ==(PlaycardSkinTemplate value1, PlaycardSkinTemplate value2) { return Object.Equals(value1, value2); }
		public static Boolean operator !=(PlaycardSkinTemplate value1, PlaycardSkinTemplate value2) { return !(Object.Equals(value1, value2)); }
		
		private Int32 ComputeHashCode()
		{
			unchecked
			{
				return GetType().Name.GetHashCode()
					+ Document.GetHashCodeFor<String>(this._id)
					+ Document.GetHashCodeFor<ItemTemplate>(this._item)
					+ Document.GetHashCodeFor<Boolean>(this._isDefault)
					+ Document.GetHashCodeFor<PlaycardSkinTemplateSex>(this._sex)
					+ Document.GetHashCodeFor<DocumentReference<PlaycardIconSet>>(this._iconSet)
					+ Document.GetHashCodeFor<DocumentReference<PlaycardPrefab>>(this._prefab);
			}
		}

		public override String ToString()
		{
			var str = new StringBuilder();
			str.Append("Id: ").Append(this._id).Append(", ");
			str.Append("Item: ").Append(this._item).Append(", ");
			str.Append("Is Default: ").Append(this._isDefault).Append(", ");
			str.Append("Sex: ").Append(this._sex).Append(", ");
			str.Append("Icon Set: ").Append(this._iconSet).Append(", ");
			str.Append("Prefab Name: ").Append(this._prefab).Append(", ");
			if(str.Length > 2) str.Length -= 2;
			return str.ToString();
		}
	}

	public sealed partial class PlaycardSkinTemplate : Document
	{
		public PlaycardSkinSet SkinSet { get; private set; }
		internal void SetPlaycardSkinSet(PlaycardSkinSet skinSet)
		{
			if (skinSet == null) throw new ArgumentNullException("skinSet");
			if (this.SkinSet != null) throw new InvalidOperationException("SkinSet  already set");
			this.SkinSet = skinSet;
		}
	}
}

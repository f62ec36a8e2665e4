using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// A weapon modification, an item installed into a weapon; Restriction names the weapons it fits.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class WeaponModificationTemplate : Document
	{
		private readonly string _id;
		private readonly ItemTemplate _item;
		private readonly WeaponModificationTemplateRestriction _restriction;

		public string Id { get { return _id; } }
		public ItemTemplate Item { get { return _item; } }
		public WeaponModificationTemplateRestriction Restriction { get { return _restriction; } }

		public WeaponModificationTemplate(string id, ItemTemplate item, WeaponModificationTemplateRestriction restriction)
		{
			this._id = id;
			this._item = item;
			this._restriction = restriction;
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException(nameof(gameData));
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
			SetLanguage(languageId);
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException(nameof(visitor));
			visitor.Visit(this);
			if (_item != null) { _item.Apply(visitor); }
		}

		public override string ToString()
		{
			return "WeaponModificationTemplate " + _id;
		}
	}
}

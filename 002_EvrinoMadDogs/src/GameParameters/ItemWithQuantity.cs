using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// A quantity of an item: a cost or a fixed reward.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class ItemWithQuantity : Document
	{
		private readonly string _id;
		private readonly DocumentReference<ItemTemplate> _item;
		private readonly int _quantity;

		public string Id { get { return _id; } }
		public ItemTemplate Item { get { return _item != null ? _item.Value : null; } }
		public int Quantity { get { return _quantity; } }

		public ItemWithQuantity(string id, DocumentReference<ItemTemplate> item, int quantity)
		{
			this._id = id;
			this._item = item;
			this._quantity = quantity;
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException(nameof(gameData));
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
			SetLanguage(languageId);
			if (_item != null) { _item.Resolve(gameData.FindDocument); }
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException(nameof(visitor));
			visitor.Visit(this);
		}

		public override string ToString()
		{
			return "ItemWithQuantity " + _id;
		}
	}
}

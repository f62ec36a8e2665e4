using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// A reward of an item in a random quantity from QuantityMin to QuantityMax (both included).
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class Reward : Document
	{
		private readonly int _id;
		private readonly DocumentReference<ItemTemplate> _item;
		private readonly int _quantityMin;
		private readonly int _quantityMax;

		public int Id { get { return _id; } }
		public ItemTemplate Item { get { return _item != null ? _item.Value : null; } }
		public int QuantityMin { get { return _quantityMin; } }
		public int QuantityMax { get { return _quantityMax; } }

		public Reward(int id, DocumentReference<ItemTemplate> item, int quantityMin, int quantityMax)
		{
			this._id = id;
			this._item = item;
			this._quantityMin = quantityMin;
			this._quantityMax = quantityMax;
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
			return "Reward " + _id;
		}
	}
}

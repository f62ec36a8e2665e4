using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Helpers.Strategy;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// An item: what the player can own. Embedded in the template of its kind (car, playcard, weapon…).
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class ItemTemplate : Document
	{
		private readonly string _id;
		private readonly ItemType _type;
		private readonly ItemFlags _initialFlags;
		private readonly int _unlockLevel;

		public string Id { get { return _id; } }
		public ItemType Type { get { return _type; } }
		public ItemFlags InitialFlags { get { return _initialFlags; } }
		public int UnlockLevel { get { return _unlockLevel; } }

		public ItemTemplate(string id, ItemType type, ItemFlags initialFlags, int unlockLevel)
		{
			this._id = id;
			this._type = type;
			this._initialFlags = initialFlags;
			this._unlockLevel = unlockLevel;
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
		}

		public override string ToString()
		{
			return "ItemTemplate " + _id;
		}

		#region Custom code

		/// <summary>
		/// Whether the item is unlocked for the player by its own rule: the player has reached its unlock level.
		/// </summary>
		public bool IsUnloked(PlayerHelper player)
		{
			if (player == null) throw new ArgumentNullException(nameof(player));
			return player.Level >= UnlockLevel;
		}

		/// <summary>
		/// Whether the item may drop for the player: it has none of the restriction flags, and it is unlocked
		/// by its own rule or is in the player's unlocked items.
		/// </summary>
		public bool IsDropped(PlayerHelper player, ICollection<string> unlockedItems, ItemFlags restrictionFlags)
		{
			if ((InitialFlags & restrictionFlags) != 0) return false;
			return IsUnloked(player) || (unlockedItems != null && unlockedItems.Contains(Id));
		}

		#endregion
	}
}

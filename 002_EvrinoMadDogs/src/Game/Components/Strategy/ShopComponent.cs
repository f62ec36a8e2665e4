using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	/// <summary>
	/// The shop state (entity tagged SHOP). Times are game-time ticks.
	/// </summary>
	[Serializable]
	public sealed class ShopComponent : IComponent, ICloneable
	{
		public OrderedSet<string> UnlockedItems { get; set; }
		public Dictionary<string, int> BoughtItems { get; set; }
		public Dictionary<string, int> FreeItems { get; set; }
		public Dictionary<string, long> CycleRewardTimers { get; set; }
		/// <summary>
		/// Times each chest was opened, by chest template id.
		/// </summary>
		public Dictionary<string, int> OpenedChests { get; set; }

		/// <summary>
		/// Expiration by special offer id.
		/// </summary>
		public Dictionary<string, long> ActiveSpecialOffers { get; set; }
		/// <summary>
		/// Completion time by special offer id.
		/// </summary>
		public Dictionary<string, long> CompletedSpecialOffers { get; set; }
		public OrderedSet<string> CompletedSpecialOfferIds { get; set; }
		public OrderedSet<string> PurchasedSpecialOfferIds { get; set; }
		/// <summary>
		/// Sorted, so the next one to activate is Min.
		/// </summary>
		public OrderedSet<string> PendingSpecialOfferIds { get; set; }
		public string CurrentSpecialOfferId { get; set; }
		public long CurrentSpecialOfferExpiration { get; set; }

		public int CarShopSeed { get; set; }
		public int PlaycardShopSeed { get; set; }
		public int TalentShopSeed { get; set; }
		public int WeaponShopSeed { get; set; }
		public string LastFreeUtilityItemId { get; set; }
		public long LastFreeUtilityItemUpdateTime { get; set; }
		public long LastPurchaseGameTime { get; set; }
		public int LevelScaledItemsInShop { get; set; }

		/// <summary>
		/// Every collection is copied; a null one stays null.
		/// </summary>
		object ICloneable.Clone()
		{
			var clone = (ShopComponent)MemberwiseClone();
			if (UnlockedItems != null) clone.UnlockedItems = new OrderedSet<string>(UnlockedItems);
			if (BoughtItems != null) clone.BoughtItems = new Dictionary<string, int>(BoughtItems);
			if (FreeItems != null) clone.FreeItems = new Dictionary<string, int>(FreeItems);
			if (CycleRewardTimers != null) clone.CycleRewardTimers = new Dictionary<string, long>(CycleRewardTimers);
			if (OpenedChests != null) clone.OpenedChests = new Dictionary<string, int>(OpenedChests);
			if (ActiveSpecialOffers != null) clone.ActiveSpecialOffers = new Dictionary<string, long>(ActiveSpecialOffers);
			if (CompletedSpecialOffers != null) clone.CompletedSpecialOffers = new Dictionary<string, long>(CompletedSpecialOffers);
			if (CompletedSpecialOfferIds != null) clone.CompletedSpecialOfferIds = new OrderedSet<string>(CompletedSpecialOfferIds);
			if (PurchasedSpecialOfferIds != null) clone.PurchasedSpecialOfferIds = new OrderedSet<string>(PurchasedSpecialOfferIds);
			if (PendingSpecialOfferIds != null) clone.PendingSpecialOfferIds = new OrderedSet<string>(PendingSpecialOfferIds);
			return clone;
		}
	}
}

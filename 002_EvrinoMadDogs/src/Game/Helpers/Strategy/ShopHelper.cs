using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	/// <summary>
	/// Reads and changes the single shop entity (tag SHOP) of a strategy world.
	/// </summary>
	public sealed class ShopHelper : HelperBase
	{
		public ShopHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

		public ShopComponent GetShop()
		{
			var shopEntity = World.TagManager.GetEntity(EntityWorldUtils.Tags.SHOP);
			if (shopEntity == null || shopEntity.IsDeleted)
				throw new InvalidOperationException("Unable to find shop entity.");

			var shopComponent = GetMappedComponent<ShopComponent>(shopEntity);
			if (shopComponent == null)
				throw new EntityMissingComponentException(typeof(ShopComponent));
			return shopComponent;
		}

		/// <summary>
		/// The price of buying count lots. Lots covered by the shop's free items of that template
		/// are given, not sold, so only the rest is priced.
		/// </summary>
		public ItemsWithQuantity GetCost(int shopLotId, int count)
		{
			if (count < 0) throw new ArgumentOutOfRangeException(nameof(count));

			var shopLot = GameData.GetShopLot(shopLotId);
			var freeCount = Math.Min(count, Math.Max(0, GetShop().FreeItems.GetValueOrDefault(shopLot.Item.Id, 0)));
			var cost = new ItemsWithQuantity();
			if (shopLot.Cost != null && count > freeCount)
				cost.AddAbs(shopLot.Cost.Item.Id, Math.Abs(shopLot.Cost.Quantity) * (count - freeCount));
			return cost;
		}

		/// <summary>
		/// True when the shop period of lastTicks is over at ticks, so the purchases counted in
		/// that period no longer count.
		/// </summary>
		public bool IsLastDay(long lastTicks, long ticks)
		{
			var period = GetShopPeriod();
			return ticks / period > lastTicks / period;
		}

		/// <summary>
		/// Time left until the current shop period ends.
		/// </summary>
		public TimeSpan GetTimeToShopReset(long ticks)
		{
			var period = GetShopPeriod();
			return TimeSpan.FromTicks(period - ticks % period);
		}

		/// <summary>
		/// The lots the player can buy now: ordinary and exchange lots of unlocked items.
		/// </summary>
		public IEnumerable<ShopLot> GetItemsOnSale()
		{
			var player = this.Resolve<PlayerHelper>();
			return GameData.GetShopLots(false)
				.Where(shopLot => shopLot.Shop != ShopType.CycleReward && shopLot.Shop != ShopType.Event)
				.Where(shopLot => shopLot.Item != null && shopLot.Item.IsUnloked(player));
		}

		/// <summary>
		/// Special offers whose activation condition holds now and that are neither active, nor
		/// completed, nor (for one-time offers) already purchased.
		/// </summary>
		public IEnumerable<SpecialOffer> GetPendingSpecialOffers()
		{
			var shop = GetShop();
			var requirementContext = new SpecialOfferRequirementContext(this);
			var result = new List<SpecialOffer>();
			foreach (var specialOffer in GameData.GetSpecialOffers(false))
			{
				if (shop.ActiveSpecialOffers != null && shop.ActiveSpecialOffers.ContainsKey(specialOffer.Id)) continue;
				if (shop.CompletedSpecialOffers != null && shop.CompletedSpecialOffers.ContainsKey(specialOffer.Id)) continue;
				if (shop.CompletedSpecialOfferIds != null && shop.CompletedSpecialOfferIds.Contains(specialOffer.Id)) continue;
				if (specialOffer.IsOneTime && shop.PurchasedSpecialOfferIds != null && shop.PurchasedSpecialOfferIds.Contains(specialOffer.Id)) continue;
				if (specialOffer.ActivationCondition != null && !specialOffer.ActivationCondition.Invoke(requirementContext)) continue;
				result.Add(specialOffer);
			}
			return result;
		}

		/// <summary>
		/// The game time (ticks) at which the running cycle ends: cycles are aligned on the UTC
		/// clock, so the time left is the period less the part of it already past at utcNow.
		/// </summary>
		public long GetInitCycleRewardTimer(DateTime utcNow, TimeSpan gameTime, TimeSpan cyclePeriod)
		{
			if (cyclePeriod.Ticks <= 0) return gameTime.Ticks;
			return gameTime.Ticks + (cyclePeriod.Ticks - utcNow.Ticks % cyclePeriod.Ticks);
		}

		public int GetNumberChestOpened(string chestTemplateId)
		{
			var openedChests = GetShop().OpenedChests;
			return openedChests == null ? 0 : openedChests.GetValueOrDefault(chestTemplateId, 0);
		}

		public void IncrementNumberChestOpened(string chestTemplateId)
		{
			var shop = GetShop();
			if (shop.OpenedChests == null)
				shop.OpenedChests = new Dictionary<string, int>();
			shop.OpenedChests.Increment(chestTemplateId, 1);
		}

		/// <summary>
		/// The shop's purchase counts run for one period of the cyclical rewards update time; a
		/// day when the data gives none.
		/// </summary>
		private long GetShopPeriod()
		{
			var period = GameData.ShopSettings.TimeUpdateCyclicalRewards.Ticks;
			return period > 0 ? period : TimeSpan.TicksPerDay;
		}
	}
}

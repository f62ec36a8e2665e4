using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	/// <summary>
	/// Reads and changes the single player entity (tag PLAYER) of a strategy world.
	/// </summary>
	public sealed class PlayerHelper : HelperBase
	{
		private const string TELNETEC_PLATFORM = "Telnetec";

		private EventsTracker eventsTracker;

		public PlayerHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

		#region Player

		public PlayerComponent GetPlayer()
		{
			var playerEntity = World.TagManager.GetEntity(EntityWorldUtils.Tags.PLAYER);
			if (playerEntity == null || playerEntity.IsDeleted)
				throw new InvalidOperationException("Unable to find player entity.");

			var playerComponent = GetMappedComponent<PlayerComponent>(playerEntity);
			if (playerComponent == null)
				throw new EntityMissingComponentException(typeof(PlayerComponent));
			return playerComponent;
		}

		/// <summary>
		/// Built on first use over the player's tracker counters, so counter changes are written
		/// straight into PlayerComponent.Trackers. The daily quests present in the world are the
		/// enabled ones.
		/// </summary>
		public EventsTracker EventsTracker
		{
			get
			{
				if (eventsTracker == null)
				{
					var player = GetPlayer();
					var enabledDailyQuests = new HashSet<string>(World.GroupManager.GetEntities(EntityWorldUtils.Groups.DAILY_QUEST)
						.Where(entity => !entity.IsDeleted)
						.Select(entity => entity.GetComponent<DailyQuestComponent>()?.Id)
						.Where(id => id != null));
					var isTelnetecPlayer = player.PlatformId != null
						&& player.PlatformId.IndexOf(TELNETEC_PLATFORM, StringComparison.InvariantCultureIgnoreCase) >= 0;

					eventsTracker = new EventsTracker(GameData, player.Trackers, enabledDailyQuests, player.CrossPromoIds, isTelnetecPlayer);
				}
				return eventsTracker;
			}
		}

		public int Level => GetPlayer().Level;

		public int GangLevel => GetPlayer().GangLevel;

		public int TrainingSlots => GetPlayer().TrainingSlots;

		public string League => GetPlayer().League;

		public string Season => GetPlayer().Season;

		public Dictionary<string, string> SplitTests => GetPlayer().SplitTests;

		public Dictionary<string, DateTime> AchievementCompletionDates => GetPlayer().AchievementCompletionDates;

		public string DailyRewardSetId => GetPlayer().DailyRewardSetId;

		public Dictionary<string, int> RaidCounterByType => GetPlayer().RaidCounterByType;

		/// <summary>
		/// Items unlocked for this player (kept on the shop).
		/// </summary>
		public OrderedSet<string> UnlockedItems => this.Resolve<ShopHelper>().GetShop().UnlockedItems;

		public int Experience => this.Resolve<ItemsHelper>().GetQuantity("Experience");

		public int Score => this.Resolve<ItemsHelper>().GetQuantity("Score");

		public bool HasPremium => GetPlayer().PremiumExpirationTime > this.Resolve<GameTime>().Ticks;

		/// <summary>
		/// A player holding a tournament pass has a tournament account.
		/// </summary>
		public bool HasTournamentAccount => this.Resolve<ItemsHelper>().GetQuantity("TournamentPass") > 0;

		/// <summary>
		/// The player's calendar date now: the creation date moved on by the game time.
		/// </summary>
		public DateTime GetPlayerDateTimeNow()
		{
			return GetPlayer().CreationDate + this.Resolve<GameTime>().Span;
		}

		public long GetAchievementCounterValue(string achievementId)
		{
			return EventsTracker.GetAchievementCounterValue(achievementId);
		}

		public void IncrementRaidCounter(string raidTypeId)
		{
			var player = GetPlayer();
			if (player.RaidCounterByType == null)
				player.RaidCounterByType = new Dictionary<string, int>();
			player.RaidCounterByType.Increment(raidTypeId, 1);
		}

		#endregion

		#region Subscription

		public bool HasSubscription => GetPlayer().SubscriptionStatus == SubscriptionStatus.Active;

		public string SubscriptionId => GetPlayer().SubscriptionId;

		public SubscriptionStatus SubscriptionStatus => GetPlayer().SubscriptionStatus;

		public void ActivateSubscription(string subscriptionId)
		{
			if (subscriptionId == null) throw new ArgumentNullException(nameof(subscriptionId));
			var player = GetPlayer();
			player.SubscriptionId = subscriptionId;
			player.SubscriptionStatus = SubscriptionStatus.Active;
		}

		/// <summary>
		/// Ends the subscription; its id is kept so the expired subscription is still known.
		/// </summary>
		public void CompleteSubscription()
		{
			GetPlayer().SubscriptionStatus = SubscriptionStatus.Expired;
		}

		public void ClearSubscription()
		{
			var player = GetPlayer();
			player.SubscriptionId = null;
			player.SubscriptionStatus = SubscriptionStatus.None;
		}

		#endregion

		#region PvE energy

		/// <summary>
		/// Energy generated since PveEnergyStartingTime: one unit a generation period, never more
		/// than fills the storage up to its capacity.
		/// </summary>
		public int GetGeneratedPveEnergy()
		{
			var settings = GameData.PveEnergySettings;
			var period = settings.EnergyGenerationPeriod.Ticks;
			if (period <= 0) return 0;

			var elapsed = this.Resolve<GameTime>().Ticks - GetPlayer().PveEnergyStartingTime;
			if (elapsed <= 0) return 0;

			var generated = elapsed / period;
			var room = settings.EnergyCapacity - this.Resolve<ItemsHelper>().GetQuantity("PveEnergy");
			return (int)Math.Max(0, Math.Min(generated, room));
		}

		/// <summary>
		/// Generation stops while the storage is full, so spending from a full storage restarts the
		/// generation timer now.
		/// </summary>
		public void SetPveEnergyStartingTimeAfterSpentIfNecessary(int quantityWas, int quantityNow)
		{
			var capacity = GameData.PveEnergySettings.EnergyCapacity;
			if (quantityWas >= capacity && quantityNow < capacity)
				GetPlayer().PveEnergyStartingTime = this.Resolve<GameTime>().Ticks;
		}

		#endregion

		#region Star case and roulette

		/// <summary>
		/// Time left until the next star case can be received; zero when it can be received now or
		/// none was ever received.
		/// </summary>
		public TimeSpan GetTimeToStarCaseUpdate(long ticks)
		{
			var lastReceiveTime = GetPlayer().LastStarCaseReceiveTime;
			if (lastReceiveTime <= 0) return TimeSpan.Zero;

			var left = lastReceiveTime + GameData.CaseSettings.StarCaseUpdatePeriod.Ticks - ticks;
			return left > 0 ? TimeSpan.FromTicks(left) : TimeSpan.Zero;
		}

		/// <summary>
		/// Free rolls left: the casino's free roll count less the free spins recorded under the
		/// roll type's name.
		/// </summary>
		public int GetRouletteFreeRolls()
		{
			return GetRouletteRollsLeft(RouletteRollType.Free, GameData.CasinoSettings.FreeRollCount);
		}

		public int GetRouletteAdvertisementRolls()
		{
			return GetRouletteRollsLeft(RouletteRollType.Advertisement, GameData.CasinoSettings.AdvertisementRollCount);
		}

		private int GetRouletteRollsLeft(RouletteRollType type, int rollCount)
		{
			var spins = GetPlayer().NumberRouletteSpin;
			var used = spins == null ? 0 : spins.GetValueOrDefault(type.ToString(), 0);
			return Math.Max(0, rollCount - used);
		}

		#endregion
	}
}

/*
 * Manages raid mission entities in the "RAIDMISSION" group, finding each by the Tier of its
 * RaidMissionComponent. RaidMissionsFilter offers predicates for the enabled and started state
 * that plug into the params overload of RaidMissionsHelper.List. The helper resolves entities by
 * tier and reads the mission, started and timer components after checking the group. It works out
 * when raid missions next reset from the player's last refresh time and the configured update
 * period. The cooldown reuses that reset time, and the reset cost comes from a per-tier setting in
 * GameData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Artemis.Utils;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using JetBrains.Annotations;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	public static class RaidMissionsFilter
	{
		public static bool IsAvailable([NotNull] Entity raidMissionEntity)
		{
			if (raidMissionEntity == null) throw new ArgumentNullException("raidMissionEntity");
			return raidMissionEntity.HasComponent<EnabledComponent>();
		}

		/// <summary>
		/// Has no null check of its own; IsAvailable throws ArgumentNullException for a null
		/// entity.
		/// </summary>
		public static bool IsNotAvailable([NotNull] Entity raidMissionEntity)
		{
			return !IsAvailable(raidMissionEntity);
		}

		// --------------------

		public static bool IsStarted([NotNull] Entity raidMissionEntity)
		{
			if (raidMissionEntity == null) throw new ArgumentNullException("raidMissionEntity");
			return raidMissionEntity.HasComponent<StartedComponent>();
		}

		/// <summary>
		/// Relies on IsStarted for the null check.
		/// </summary>
		public static bool IsNotStarted([NotNull] Entity raidMissionEntity)
		{
			return !IsStarted(raidMissionEntity);
		}

	}

	public class RaidMissionsHelper : HelperBase
	{
		private const string RAID_MISSION_GROUP = "RAIDMISSION";

		public RaidMissionsHelper([NotNull] IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		// --------------------

		private PlayerComponent Player
		{
			// Resolved again on every read, so it reflects the current player with nothing cached.
			get { return this.Resolve<PlayerHelper>().GetPlayer(); }
		}

		// --------------------

		[NotNull]
		public Entity Get(RaidMissionTier tier)
		{
			var mappedEntity = Find(tier);
			if (mappedEntity != null) return mappedEntity;
			throw new InvalidOperationException(string.Format("Unable to find raid mission '{0}'.", tier));
		}

		[CanBeNull]
		public Entity Find(RaidMissionTier tier)
		{
			var world = World;
			var entities = world.GroupManager.GetEntities(RAID_MISSION_GROUP);

			// Returns the first live entity of the tier in group order, so a second entity with
			// the same tier is never reached. Each live entity in the group is expected to carry a
			// RaidMissionComponent.
			foreach (var entity in entities)
			{
				if (entity.IsDeleted) continue;

				// ReSharper disable once PossibleNullReferenceException
				var currentMission = GetMappedComponent<RaidMissionComponent>(entity);
				if (currentMission.Tier == tier)
				{
					return entity;
				}
			}

			return null;
		}

		// --------------------

		[NotNull]
		public RaidMissionComponent GetRaidMission(RaidMissionTier tier)
		{
			var entity = Get(tier);
			var result = GetRaidMission(entity);
			return result;
		}

		[NotNull]
		public RaidMissionComponent GetRaidMission([NotNull] Entity raidMissionEntity)
		{
			if (raidMissionEntity == null) throw new ArgumentNullException("raidMissionEntity");

			if (raidMissionEntity.Group != RAID_MISSION_GROUP) throw new EntityNotInGroupArgumentException(RAID_MISSION_GROUP, "raidMissionEntity");
			var component = GetMappedComponent<RaidMissionComponent>(raidMissionEntity);
			if (component == null) throw new EntityMissingComponentException(typeof (RaidMissionComponent));

			return component;
		}

		[CanBeNull]
		public StartedComponent GetStarted([NotNull]Entity missionEntity)
		{
			if (missionEntity == null) throw new ArgumentNullException("missionEntity");
			if (missionEntity.Group != RAID_MISSION_GROUP) throw new EntityNotInGroupArgumentException(RAID_MISSION_GROUP, "missionEntity");

			var startedComponent = GetMappedComponent<StartedComponent>(missionEntity);
			return startedComponent;
		}

		[CanBeNull]
		public TimerComponent GetExpiration([NotNull]Entity missionEntity)
		{
			if (missionEntity == null) throw new ArgumentNullException("missionEntity");
			if (missionEntity.Group != RAID_MISSION_GROUP) throw new EntityNotInGroupArgumentException(RAID_MISSION_GROUP, "missionEntity");

			// A missing TimerComponent yields null rather than an exception, so callers must
			// handle a raid mission without an expiration timer.
			var timeoutComponent = GetMappedComponent<TimerComponent>(missionEntity);
			return timeoutComponent;
		}
		// --------------------

		[NotNull]
		public IEnumerable<Entity> List()
		{
			var world = World;
			var result = world.GroupManager.GetEntities(RAID_MISSION_GROUP).Where(entity => !entity.IsDeleted);
			return result;
		}

		[NotNull]
		public IEnumerable<Entity> List([NotNull] params Func<Entity, bool>[] predicates)
		{
			if (predicates == null) throw new ArgumentNullException("predicates");

			var result = List();
			foreach (var predicate in predicates)
				result = result.Where(predicate);

			return result;
		}

		// --------------------

		public TimeSpan GetTimeToRaidMissionsReset(long ticksNow)
		{
			// Computes the first period boundary after the last refresh: subtracting the remainder
			// rounds the refresh time down to a multiple of the period, then one period is added.
			// With a period of 100 ticks and a refresh at 250, the boundary is 250 - 50 + 100 =
			// 300, so at ticksNow 270 the result is 30 ticks.
			var updatePeriodTicks = GameData.RaidMissionSettings.UpdatePeriod.Ticks;
			var raidsRefreshTime = Player.LastRaidsRefreshTime;
			var nextUpdateTime = raidsRefreshTime - raidsRefreshTime % updatePeriodTicks + updatePeriodTicks;

			// A refresh time of 0 means no refresh has been recorded, and a time past the boundary
			// means the reset is due; both give zero. At exactly the boundary, FromTicks(0) also
			// gives zero.
			if (raidsRefreshTime == 0 || ticksNow > nextUpdateTime)
				return TimeSpan.Zero;

			return TimeSpan.FromTicks(nextUpdateTime - ticksNow);
		}

		/// <summary>
		/// How long a completed raid mission of the tier stays before it expires: until the next
		/// raid missions update. Today's data gives no tier or car specific cooldown, so neither
		/// argument shortens it.
		/// </summary>
		public TimeSpan GetRaidMissionCooldown(RaidMissionTier tier, int carItemId)
		{
			// Measured against the current GameTime tick count, so the result shrinks as game time
			// advances.
			return GetTimeToRaidMissionsReset(this.Resolve<GameTime>().Ticks);
		}

		public ItemWithQuantity GetResetCost(RaidMissionTier tier)
		{
			var gameData = Resolve<GameData>();
			ItemWithQuantity cost = null;
			// Easy, Normal and Hard map to the short, medium and long replacement costs. Any other
			// tier value throws, so a new tier needs its own case here.
			switch (tier)
			{
				case RaidMissionTier.Easy:
					cost = gameData.RaidMissionSettings.ShortMissionReplacementCost;
					break;
				case RaidMissionTier.Normal:
					cost = gameData.RaidMissionSettings.MediumMissionReplacementCost;
					break;
				case RaidMissionTier.Hard:
					cost = gameData.RaidMissionSettings.LongMissionReplacementCost;
					break;
				default:
					throw new InvalidOperationException(string.Format("Invalid value '{0}' for '{1}' enumeration", tier, "RaidMissionTier"));
			}

			return cost;
		}
	}
}

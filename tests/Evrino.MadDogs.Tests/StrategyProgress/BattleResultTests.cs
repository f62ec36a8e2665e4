/*
 * Checks the commands that start and complete battles and pay their rewards: campaign missions,
 * multiplayer matches with score, stars and league money, game event levels, and the event
 * keys-set reward. Result builds a BattleResult with an Elimination victory in round 3, and tests
 * add playcard results where the reward depends on them. Commands whose outcome is checked go
 * through Run; setup steps go through Ok, which throws on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Strategy.Battle;
using Evrino.MadDogs.Game.Commands.Strategy.Campaign;
using Evrino.MadDogs.Game.Commands.Strategy.Event;
using Evrino.MadDogs.Game.Commands.Strategy.Missions;
using Evrino.MadDogs.Game.Commands.Strategy.Multiplayer;
using Evrino.MadDogs.Game.Commands.Strategy.Raiting;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Xunit;

using Evrino.MadDogs.Tests.StrategyItems;

namespace Evrino.MadDogs.Tests.StrategyProgress
{
	public class BattleResultTests
	{
		private static BattleResult Result(string mapId, MissionCompletionStatus status, int scoreChange = 0)
		{
			// Round 3 is under the 10 rounds that the star count in the multiplayer test depends
			// on.
			return new BattleResult { MapId = mapId, CompletionStatus = status, VictoryType = MissionVictoryType.Elimination, ScoreChange = scoreChange, Round = 3 };
		}

		[Fact]
		public void CampaignVictoryCompletesTheMissionOnceAndItsRewardIsCollectedBeforeTheNextMission()
		{
			var world = StrategyWorld.Create();
			var campaigns = world.World.Strategy.Resolve<CampaignHelper>();

			Assert.Single(world.StartCampaignMission("Mission1").Events.OfType<CampaignMissionStartedEvent>());
			world.Ok(new CompleteCampaignMissionCommand { BattleResult = Result("Mission1", MissionCompletionStatus.Defeat) });
			// A defeat completes nothing.
			Assert.Empty(campaigns.GetCompletedMissions());

			Assert.True(world.StartCampaignMission("Mission1").IsSuccessful);
			var result = world.Ok(new CompleteCampaignMissionCommand { BattleResult = Result("Mission1", MissionCompletionStatus.Victory) });
			Assert.Single(result.Events.OfType<CampaignMissionCompletedEvent>());

			// The next mission waits until the reward of the last one won is collected, once.
			Assert.Contains("AllCampaignRewardsIsCollected", world.StartCampaignMission("Mission2").Error);
			var money = world.Quantity("Money");
			world.Ok(new CollectCampaignMissionRewardCommand { CampaignMissionId = "Mission1" });
			// The Mission1 reward adds between 100 and 200 Money, and it can be collected only
			// once.
			Assert.InRange(world.Quantity("Money") - money, 100, 200);
			Assert.False(world.Run(new CollectCampaignMissionRewardCommand { CampaignMissionId = "Mission1" }).IsSuccessful);

			Assert.True(world.StartCampaignMission("Mission2").IsSuccessful);
			world.Ok(new CompleteCampaignMissionCommand { BattleResult = Result("Mission2", MissionCompletionStatus.Victory) });
			world.Ok(new CollectCampaignMissionRewardCommand { CampaignMissionId = "Mission2" });

			// Winning Mission1 again does not make it the last completed (awaiting its reward) again.
			Assert.True(world.StartCampaignMission("Mission1").IsSuccessful);
			world.Ok(new CompleteCampaignMissionCommand { BattleResult = Result("Mission1", MissionCompletionStatus.Victory) });
			var campaign = campaigns.GetCampaign(campaigns.List().Single());
			// Mission2 stays the last completed, so no new reward is waiting, and Mission1 appears
			// only once among the completed ids.
			Assert.Equal("Mission2", campaign.LastCompletedMissionId);
			Assert.Equal(new[] { "Mission1", "Mission2" }, campaign.CompletedMissionIds.OrderBy(id => id));
			// No mission is running after the completion above, so completing again is refused.
			Assert.False(world.Run(new CompleteCampaignMissionCommand { BattleResult = Result("Mission1", MissionCompletionStatus.Victory) }).IsSuccessful);
		}

		[Fact]
		public void MultiplayerResultChangesScoreAndPaysByTheLeagueFormula()
		{
			var world = StrategyWorld.Create();
			world.Ok(new UpdateLeagueAndSeason { Season = "SeasonLong", League = "Gold" });
			var money = world.Quantity("Money");
			var squad = world.SquadPlaycardIds();
			// The start goes through Run so that a refused start can be checked through its Error.
			Func<List<int>, ExecutionResult<StartMultiplayerMatchCommand>> start = playcardIds =>
				world.Run(new StartMultiplayerMatchCommand { MapId = "Arena", BattleRoomId = "room", PlaycardItemIds = playcardIds, CarItemId = world.CarId() });

			Assert.Single(start(squad).Events.OfType<MultiplayerMatchStartedEvent>());
			var victory = Result("Arena", MissionCompletionStatus.Victory, 15);
			// One squad playcard comes back with 1 hit point and no kills; the others are not
			// listed.
			victory.Playcards.Add(new PlaycardMissionResult { ItemId = squad[0], TemplateId = world.Items.GetPlaycard(squad[0]).TemplateId, HitPoints = 1, Kills = new OrderedSet<PlaycardKillResult>() });
			world.Ok(new CompleteMultiplayerMatchCommand { BattleResult = victory });

			// No playcard lost and no enemy left in under 10 rounds gives 4 stars; the money formula is
			// starCount * 10 * leagueRewardMultiplier (Gold: 2) + gangLevel, on top of the fixed 100.
			Assert.Equal(15, world.Quantity("Score"));
			// With gang level g, this is the balance before plus 100 + 80 + g.
			Assert.Equal(money + 100 + 4 * 10 * 2 + world.Player.GangLevel, world.Quantity("Money"));

			// The playcard back with 1 hit point is under the PvP threshold for the next match; the others are not.
			Assert.Contains("EnoughHitPointsForBattle", start(squad).Error);
			// With that playcard left out, the other three can start.
			Assert.True(start(squad.Skip(1).ToList()).IsSuccessful);
			// A loss never takes the score below 1.
			world.Ok(new CompleteMultiplayerMatchCommand { BattleResult = Result("Arena", MissionCompletionStatus.Defeat, -40) });
			// 15 minus 40 would be -25, so the floor applies.
			Assert.Equal(1, world.Quantity("Score"));
		}

		[Fact]
		public void MultiplayerVictoryReportsTheStarCountAsStored()
		{
			var world = StrategyWorld.Create();
			world.Grant("Star", 8);
			var squad = world.SquadPlaycardIds();
			world.Ok(new StartMultiplayerMatchCommand { MapId = "Arena", BattleRoomId = "room", PlaycardItemIds = squad, CarItemId = world.CarId() });
			var victory = Result("Arena", MissionCompletionStatus.Victory);
			victory.Playcards.Add(new PlaycardMissionResult { ItemId = squad[0], TemplateId = world.Items.GetPlaycard(squad[0]).TemplateId, HitPoints = 1, Kills = new OrderedSet<PlaycardKillResult>() });

			// 4 stars are earned; the stars are stored up to the 10 a star case costs.
			var earned = world.Ok(new CompleteMultiplayerMatchCommand { BattleResult = victory }).Events.OfType<StarsEarnedEvent>().Single();
			Assert.Equal(10, world.Quantity("Star"));
			// Delta reports the 4 earned, not the 2 actually added; NewStart is the stored 10.
			Assert.Equal((8, 10, 4), (earned.OldStars, earned.NewStart, earned.Delta));
		}

		[Fact]
		public void GameEventLevelIsStartedAndItsVictoryPaysTheUsualReward()
		{
			var world = StrategyWorld.Create();
			world.Ok(new RefreshGameEventsCommand());
			world.Time = TimeSpan.FromMinutes(30);
			world.Ok(new CollectGameEventEnergyCommand());
			// 30 minutes after the refresh give 3 EventEnergy.
			Assert.Equal(3, world.Quantity("EventEnergy"));

			world.Ok(new StartGameEventLevelCommand { EventLevelId = "HalloweenLevel1", BattleRoomId = "room", PlaycardItemIds = world.SquadPlaycardIds(), CarItemId = world.CarId() });
			// Starting level 1 costs 2 EventEnergy.
			Assert.Equal(1, world.Quantity("EventEnergy"));
			world.Ok(new CompleteGameEventLevelCommand { BattleResult = Result("HalloweenLevel1", MissionCompletionStatus.Victory) });
			// The level just won cannot be started again.
			Assert.False(world.Run(new StartGameEventLevelCommand { EventLevelId = "HalloweenLevel1", BattleRoomId = "room2", PlaycardItemIds = world.SquadPlaycardIds(), CarItemId = world.CarId() }).IsSuccessful);

			// The second level comes next, against enemies of the second EventEnemy's tier.
			Assert.All(world.World.Strategy.Resolve<GameEventHelper>().FindCurrentGameEvent().NextStageLevelEnemies, enemy => Assert.Equal(2, enemy.Level));
			world.Time = TimeSpan.FromMinutes(50);
			// Energy for the 20 minutes since the last collection pays for level 2.
			world.Ok(new CollectGameEventEnergyCommand());
			world.Ok(new StartGameEventLevelCommand { EventLevelId = "HalloweenLevel2", BattleRoomId = "room2", PlaycardItemIds = world.SquadPlaycardIds(), CarItemId = world.CarId() });
			var money = world.Quantity("Money");

			var result = world.Ok(new CompleteGameEventLevelCommand { BattleResult = Result("HalloweenLevel2", MissionCompletionStatus.Victory) });
			Assert.Single(result.Events.OfType<GameEventLevelCompletedEvent>());
			// Level 2 pays 200 Money.
			Assert.Equal(money + 200, world.Quantity("Money"));
		}

		[Fact]
		public void GameEventKeysSetRewardIsCollectedOnce()
		{
			var world = StrategyWorld.Create();
			// Before the events are refreshed, there is no reward to collect.
			Assert.False(world.Run(new CollectKeysSetRewardCommand()).IsSuccessful);
			world.Ok(new RefreshGameEventsCommand());
			var realMoney = world.Quantity("RealMoney");

			world.Ok(new CollectKeysSetRewardCommand());
			// The keys-set reward is 20 RealMoney, and a second collection is refused.
			Assert.Equal(realMoney + 20, world.Quantity("RealMoney"));
			Assert.False(world.Run(new CollectKeysSetRewardCommand()).IsSuccessful);
		}
	}
}

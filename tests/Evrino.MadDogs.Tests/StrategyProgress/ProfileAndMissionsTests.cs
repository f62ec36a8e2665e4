/*
 * Xunit tests that run player-profile, special-offer, raid, mission and league commands on a fresh
 * StrategyWorld and then check balances, player fields and emitted events. Most tests read a
 * quantity just before acting and compare against it afterwards, so the checks do not depend on
 * the starting balance. Commands expected to fail go through Run and are checked by IsSuccessful
 * being false, while expected successes go through Ok. Several tests move world.Time forward
 * between commands because offers, raids and rewards fall due by the world's clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Commands.Strategy.Missions;
using Evrino.MadDogs.Game.Commands.Strategy.Player;
using Evrino.MadDogs.Game.Commands.Strategy.Raids;
using Evrino.MadDogs.Game.Commands.Strategy.Raiting;
using Evrino.MadDogs.Game.Commands.Strategy.SpecialOffers;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Xunit;

using Evrino.MadDogs.Tests.StrategyItems;

namespace Evrino.MadDogs.Tests.StrategyProgress
{
	public class ProfileAndMissionsTests
	{
		[Fact]
		public void PromoCodeIsRefusedTheSecondTime()
		{
			var world = StrategyWorld.Create();
			var money = world.Quantity("Money");

			// The same code is sent twice with an identical reward; only the first pays 100 Money
			// and the second is refused.
			world.Ok(new ActivatePromoCodeCommand { PromoCode = "HELLO", Reward = new Dictionary<string, int> { { "Money", 100 } } });
			Assert.Equal(money + 100, world.Quantity("Money"));
			Assert.False(world.Run(new ActivatePromoCodeCommand { PromoCode = "HELLO", Reward = new Dictionary<string, int> { { "Money", 100 } } }).IsSuccessful);
		}

		[Fact]
		public void LevelUpNeedsItsExperience()
		{
			var world = StrategyWorld.Create();
			// With no Experience held, the level-up is refused; after 100 is granted, level 2 is
			// reached and the whole 100 is spent, leaving 0.
			Assert.False(world.Run(new LevelUpCommand()).IsSuccessful);

			world.Grant("Experience", 100);
			world.Ok(new LevelUpCommand());
			Assert.Equal(2, world.Player.Level);
			Assert.Equal(0, world.Quantity("Experience"));
		}

		[Fact]
		public void PlayerProfileCommandsRun()
		{
			var world = StrategyWorld.Create();
			// Premium is paid in Premium1Day items: a count of 1 is refused with none held, and
			// after 2 are granted a count of 2 sets the expiration to two days in ticks from world
			// time zero.
			Assert.False(world.Run(new ActivatePremiumCommand { Count = 1 }).IsSuccessful);
			world.Grant("Premium1Day", 2);
			world.Ok(new ActivatePremiumCommand { Count = 2 });
			Assert.Equal(TimeSpan.FromDays(2).Ticks, world.Player.PremiumExpirationTime);

			// The achievement "FirstGoods" counts item changes; the premium days above completed it.
			var realMoney = world.Quantity("RealMoney");
			world.Ok(new CompleteAchievementCommand { AchievementId = "FirstGoods" });
			Assert.Equal(realMoney + 5, world.Quantity("RealMoney"));
			Assert.False(world.Run(new CompleteAchievementCommand { AchievementId = "FirstGoods" }).IsSuccessful);

			world.Ok(new SetPlatformCommand { PlatformId = "WebGL" });
			Assert.Equal("WebGL", world.Player.PlatformId);
			// The first join must emit exactly one joined event and nothing else of that type.
			var join = world.Ok(new JoinCrossPromoCommand { ExternalAccountId = "x1", CrossPromoId = "PartnerGame" });
			Assert.Single(join.Events.OfType<PlayerJoinedCrossPromoEvent>());
			// The external id names the same cross promo, already joined.
			join = world.Ok(new JoinCrossPromoCommand { ExternalAccountId = "x1", CrossPromoId = "partner-game" });
			// The second join still succeeds as a command, but it reports the refusal through a
			// failure event whose Reason is checked.
			Assert.Equal("AlreadyJoined", join.Events.OfType<PlayerFailedJoinCrossPromoEvent>().Single().Reason);
			// Its action ("PartnerGameItems") completes with any item change.
			Assert.Single(world.Grant("Money", 1).Events.OfType<CrossPromoActionCompletedEvent>());
		}

		[Fact]
		public void SpecialOfferIsUnlockedThenActivated()
		{
			var world = StrategyWorld.Create();
			// Nothing has been unlocked yet, so there is no pending offer and activation is
			// refused.
			Assert.False(world.Run(new ActivateNextSpecialOfferCommand()).IsSuccessful);

			world.Ok(new UnlockSpecialOfferCommand { SpecialOfferId = "WeekendPack" });
			world.Ok(new UnlockSpecialOfferCommand { SpecialOfferId = "StarterPack" });
			// Pending offers activate in id order, one at a time.
			world.Ok(new ActivateNextSpecialOfferCommand());
			var shop = world.World.Strategy.Resolve<ShopHelper>().GetShop();
			// StarterPack runs from time zero, so a two-day offer expires at
			// TimeSpan.FromDays(2).Ticks.
			Assert.Equal("StarterPack", shop.CurrentSpecialOfferId);
			Assert.Equal(TimeSpan.FromDays(2).Ticks, shop.CurrentSpecialOfferExpiration);
			// Unlocking the offer that is already active is refused, and so is another activation
			// while the current offer has not expired.
			Assert.False(world.Run(new UnlockSpecialOfferCommand { SpecialOfferId = "StarterPack" }).IsSuccessful);
			Assert.False(world.Run(new ActivateNextSpecialOfferCommand()).IsSuccessful);

			// Once the first has expired, the second takes its place for its own day.
			world.Time = TimeSpan.FromDays(2);
			world.Ok(new ActivateNextSpecialOfferCommand());
			Assert.Equal("WeekendPack", shop.CurrentSpecialOfferId);
			// Activated at day 2 and lasting one day, WeekendPack expires at 2 + 1 = day 3.
			Assert.Equal(TimeSpan.FromDays(3).Ticks, shop.CurrentSpecialOfferExpiration);
		}

		[Fact]
		public void RaidSendsTheSquadAwayOnceAndPaysOnCompletion()
		{
			var world = StrategyWorld.Create();
			world.Time = TimeSpan.FromHours(1);
			// Raid missions are refreshed at one hour of world time before any tier is started.
			world.Ok(new UpdateRaidMissionsCommand());
			var squad = world.SquadPlaycardIds();
			var money = world.Quantity("Money");

			// The squad's playcards and car come from StrategyWorld; the second start reuses the
			// same squad, which is already OnMission.
			world.Ok(new StartRaidMissionCommand { Tier = RaidMissionTier.Normal, UniqueId = "raid1", PlaycardItemIds = squad, CarItemId = world.CarId() });
			Assert.All(squad, id => Assert.Equal(Occupation.OnMission, world.Items.GetOccupation(id).Occupation));
			// A mission can't start twice.
			Assert.False(world.Run(new StartRaidMissionCommand { Tier = RaidMissionTier.Normal, UniqueId = "raid2", PlaycardItemIds = squad, CarItemId = world.CarId() }).IsSuccessful);
			// A raid started as a battle has no timed raid process, so the timed completion is refused and pays nothing.
			Assert.False(world.Run(new CompleteRaidMissionCommand { Tier = RaidMissionTier.Normal }).IsSuccessful);

			var result = new MissionResult { IsVictory = true, VictoryType = MissionVictoryType.Elimination, Playcards = new OrderedSet<PlaycardMissionResult>(), Enemies = new OrderedSet<PlaycardMissionResult>() };
			// Completion goes through the generic CompleteMissionCommand with template
			// RaidMissionNormal and the UniqueId raid1 used at start. The victory pays 500 Money
			// and clears the occupation of every squad member.
			world.Ok(new CompleteMissionCommand { MissionTemplateId = "RaidMissionNormal", UniqueId = "raid1", MissionResult = result });
			Assert.Equal(money + 500, world.Quantity("Money"));
			Assert.All(squad, id => Assert.Null(world.Items.GetOccupation(id)));

			// The completed mission leaves a bonus reward (50 Money) to take once.
			world.Ok(new GetMissionBonusRewardCommand());
			// The 500 from the victory plus the 50 bonus gives money + 550, and the bonus cannot
			// be claimed again.
			Assert.Equal(money + 550, world.Quantity("Money"));
			Assert.False(world.Run(new GetMissionBonusRewardCommand()).IsSuccessful);
		}

		[Fact]
		public void CancelledMissionFreesTheSquadWithoutReward()
		{
			var world = StrategyWorld.Create();
			world.Time = TimeSpan.FromHours(1);
			world.Ok(new UpdateRaidMissionsCommand());
			var squad = world.SquadPlaycardIds();
			world.Ok(new StartRaidMissionCommand { Tier = RaidMissionTier.Easy, UniqueId = "raid1", PlaycardItemIds = squad, CarItemId = world.CarId() });
			// Money is read after the start, so the comparison covers only the cancel.
			var money = world.Quantity("Money");

			world.Ok(new CancelMissionCommand { MissionTemplateId = "RaidMissionEasy", UniqueId = "raid1" });
			Assert.All(squad, id => Assert.Null(world.Items.GetOccupation(id)));
			Assert.Equal(money, world.Quantity("Money"));
			// A cancelled mission leaves no bonus reward behind.
			Assert.False(world.Run(new GetMissionBonusRewardCommand()).IsSuccessful);
		}

		[Fact]
		public void DroneRaidNeedsTheLocationsGangAndADroneCharge()
		{
			var world = StrategyWorld.Create();
			// Without DocksGang the Docks raid is refused.
			Assert.False(world.Run(new StartRaidCommand { LocationId = "Docks" }).IsSuccessful);
			world.Grant("DocksGang", 1);
			world.Grant("DroneCharge", 2);
			// Downtown's raids need Downtown's own gang.
			Assert.False(world.Run(new StartRaidCommand { LocationId = "Downtown" }).IsSuccessful);
			world.Grant("DowntownGang", 1);

			var result = world.Ok(new StartRaidCommand { LocationId = "Downtown" });
			// The first raid uses the first raid reward: one hour long.
			var started = result.Events.OfType<RaidStartedEvent>().Single();
			Assert.Equal(TimeSpan.FromHours(1).Ticks, started.EndTime - started.StartTime);
			// Two charges were granted and one raid started, leaving 1.
			Assert.Equal(1, world.Quantity("DroneCharge"));
			// One raid at a time in Downtown; the Docks take one of their own.
			Assert.False(world.Run(new StartRaidCommand { LocationId = "Downtown" }).IsSuccessful);
			// The remaining charge pays for the Docks raid, since the limit is one raid per
			// location.
			world.Ok(new StartRaidCommand { LocationId = "Docks" });
		}

		[Fact]
		public void DroneRaidIsCompletedAtItsEndAndPaysItsReward()
		{
			var world = StrategyWorld.Create();
			world.Grant("DocksGang", 1);
			world.Grant("DroneCharge", 2);
			var first = world.Ok(new StartRaidCommand { LocationId = "Docks" }).Events.OfType<RaidStartedEvent>().Single();
			// World time is still zero and the raid ends at one hour, so early completion is
			// refused.
			Assert.False(world.Run(new CompleteRaidCommand { RaidProcessId = first.RaidProcessId }).IsSuccessful);

			// The first raid pays the first raid reward (100 Money) after its hour, once.
			world.Time = TimeSpan.FromHours(1);
			var money = world.Quantity("Money");
			Assert.Single(world.Ok(new CompleteRaidCommand { RaidProcessId = first.RaidProcessId }).Events.OfType<RaidCompletedEvent>());
			Assert.Equal(money + 100, world.Quantity("Money"));
			// A raid process completes once; a repeat is refused.
			Assert.False(world.Run(new CompleteRaidCommand { RaidProcessId = first.RaidProcessId }).IsSuccessful);

			// A raid was completed ("RaidsCompleted" counter), so the next one has the Docks scouting reward: 2 hours, 50 Money.
			var next = world.Ok(new StartRaidCommand { LocationId = "Docks" }).Events.OfType<RaidStartedEvent>().Single();
			Assert.Equal(TimeSpan.FromHours(2).Ticks, next.EndTime - next.StartTime);
			world.Time = TimeSpan.FromHours(3);
			world.Ok(new CompleteRaidCommand { RaidProcessId = next.RaidProcessId });
			// Started at hour 1 and lasting 2 hours, the raid ends at hour 3; the 100 from the
			// first raid plus 50 gives money + 150.
			Assert.Equal(money + 150, world.Quantity("Money"));
		}

		[Fact]
		public void RaidMissionIsEasedOnceAndResetForItsCost()
		{
			var world = StrategyWorld.Create();
			world.Time = TimeSpan.FromHours(1);
			world.Ok(new UpdateRaidMissionsCommand());

			// A tier can be eased once; the repeat on the same tier is refused.
			world.Ok(new FacilitateRaidMissionCommand { Tier = RaidMissionTier.Normal });
			Assert.False(world.Run(new FacilitateRaidMissionCommand { Tier = RaidMissionTier.Normal }).IsSuccessful);

			// The Normal tier's reset costs the medium replacement cost.
			var realMoney = world.Quantity("RealMoney");
			world.Ok(new ResetRaidMissionCommand { Tier = RaidMissionTier.Normal });
			// The reset is expected to take exactly 10 RealMoney.
			Assert.Equal(realMoney - 10, world.Quantity("RealMoney"));
		}

		[Fact]
		public void SeasonRewardIsGivenOnce()
		{
			var world = StrategyWorld.Create();
			world.Ok(new UpdateLeagueAndSeason { Season = "Season2020", League = "Gold" });
			// Setting the season and league also turns the bot off for the player.
			Assert.True(world.Player.IsBotDisabled);
			var realMoney = world.Quantity("RealMoney");

			// Season2020 is over; its reward goes to its top league, Gold, whose score is trimmed to 1000.
			world.Ok(new LeagueRewardCommand());
			Assert.Equal(realMoney + 100, world.Quantity("RealMoney"));
			Assert.Equal(1000, world.Quantity("Score"));
			// The season is cleared after the reward, which is why the second LeagueRewardCommand
			// is refused.
			Assert.Null(world.Player.Season);
			Assert.False(world.Run(new LeagueRewardCommand()).IsSuccessful);
		}

		[Fact]
		public void BestFitLeagueStartsAtItsMinimumScoreAndTheTopLeagueHasNoCeiling()
		{
			// Only the data is used here, through FindCurrentSeason, with no command run.
			var season = StrategyWorld.Create().Data.FindCurrentSeason();

			// Bronze holds 0..999 and Gold 1000..100000.
			Assert.Equal("Bronze", season.FindBestFitLeagueByScore(999).Id);
			Assert.Equal("Gold", season.FindBestFitLeagueByScore(1000).Id);
			// 200000 lies past Gold's stated maximum yet still maps to Gold, so the top league
			// accepts any higher score.
			Assert.Equal("Gold", season.FindBestFitLeagueByScore(200000).Id);
		}
	}
}

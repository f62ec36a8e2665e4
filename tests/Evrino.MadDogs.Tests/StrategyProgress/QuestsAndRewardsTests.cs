/*
 * Xunit tests for the time-gated reward loops: daily quests and their point rewards, the daily
 * reward, VIP periodic rewards and monthly battle passes. Each test creates its own StrategyWorld
 * and sets world.Time, an offset from the player's start, so that refreshes and rewards fall due.
 * Item grants serve as the trigger because the quests involved count item changes. Balances are
 * read just before a claim and compared just after, and most rewards are claimed a second time to
 * show the repeat is refused.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands.Strategy.BattlePass;
using Evrino.MadDogs.Game.Commands.Strategy.DailyQuests;
using Evrino.MadDogs.Game.Commands.Strategy.DailyReward;
using Evrino.MadDogs.Game.Commands.Strategy.PeriodicReward;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Xunit;

using Evrino.MadDogs.Tests.StrategyItems;

namespace Evrino.MadDogs.Tests.StrategyProgress
{
	public class QuestsAndRewardsTests
	{
		[Fact]
		public void DailyQuestCompletesAtItsCountAndItsPointsBuyTheRewardOnce()
		{
			var world = StrategyWorld.Create();
			// "CollectItems" counts every ItemsChanged event (its handler: events.Last == events.ItemsChanged ? 1 : 0) and
			// completes at 3, paying 1 DailyQuestPoint; the reward (10 RealMoney) costs 3 points, so it takes three days.
			for (var day = 1; day <= 3; day++)
			{
				// The first refresh is due a day after the daily update moment (00:00) the player started in.
				world.Time = TimeSpan.FromHours(24 * day + 1);
				// Each day's refresh must offer exactly CollectItems and WinMatch; the ids are
				// sorted so the order of the events does not matter.
				var refresh = world.Ok(new RefreshDailyQuestsCommand());
				Assert.Equal(new[] { "CollectItems", "WinMatch" }, refresh.Events.OfType<DailyQuestBecameAvailableEvent>().Select(e => e.DailyQuestId).OrderBy(id => id));

				world.Grant("Money", 10);
				// The first grant set the counter to 1, so this second grant reports 2, and the
				// third completes the quest at 3.
				Assert.Equal(2, world.Grant("Money", 10).Events.OfType<DailyQuestProgressChangedEvent>().Single(e => e.DailyQuestId == "CollectItems").Counter);
				Assert.Equal(3, world.Grant("Money", 10).Events.OfType<DailyQuestCompleteEvent>().Single(e => e.DailyQuestId == "CollectItems").Counter);
				Assert.Contains("CollectItems", world.Player.CompletedDailyQuestIds);
				// A completed quest counts no further.
				Assert.Empty(world.Grant("Money", 10).Events.OfType<DailyQuestProgressChangedEvent>());
			}

			// One point a day over three days gives 3, exactly the cost of reward 1.
			Assert.Equal(3, world.Quantity("DailyQuestPoint"));
			var realMoney = world.Quantity("RealMoney");
			world.Ok(new GetDailyQuestRewardCommand { RewardId = 1 });
			Assert.Equal(realMoney + 10, world.Quantity("RealMoney"));
			Assert.False(world.Run(new GetDailyQuestRewardCommand { RewardId = 1 }).IsSuccessful);
		}

		[Fact]
		public void DailyQuestIsDiscardedOncePerRefresh()
		{
			var world = StrategyWorld.Create();
			// 25 hours is one hour past the first refresh moment.
			world.Time = TimeSpan.FromHours(25);
			world.Ok(new RefreshDailyQuestsCommand());

			world.Ok(new DiscardDailyQuestsCommand { DailyQuestId = "WinMatch" });
			Assert.Null(world.World.Strategy.Resolve<DailyQuestsHelper>().Find("WinMatch"));
			// After one discard in this refresh, discarding the other quest is refused.
			Assert.False(world.Run(new DiscardDailyQuestsCommand { DailyQuestId = "CollectItems" }).IsSuccessful);
		}

		[Fact]
		public void DailyRewardIsRefusedBeforeItsTime()
		{
			var world = StrategyWorld.Create();
			world.Time = TimeSpan.FromHours(1);
			// A refresh at hour 1 makes a reward claimable at once, worth 100 Money.
			world.Ok(new RefreshDailyRewardCommand());
			var money = world.Quantity("Money");

			world.Ok(new GetDailyRewardCommand());
			Assert.Equal(money + 100, world.Quantity("Money"));
			Assert.False(world.Run(new GetDailyRewardCommand()).IsSuccessful);

			world.Time = TimeSpan.FromDays(1);
			var realMoney = world.Quantity("RealMoney");
			world.Ok(new GetDailyRewardCommand());
			// The claim at day one pays 5 RealMoney instead of Money.
			Assert.Equal(realMoney + 5, world.Quantity("RealMoney"));
		}

		[Fact]
		public void PeriodicRewardIsTakenOncePerPeriodAfterItsToken()
		{
			var world = StrategyWorld.Create();
			// Without a VipToken, VipDaily is refused.
			Assert.False(world.Run(new GetPeriodicRewardCommand { PeriodicRewardId = "VipDaily" }).IsSuccessful);
			world.Grant("VipToken", 1);
			var realMoney = world.Quantity("RealMoney");

			world.Ok(new GetPeriodicRewardCommand { PeriodicRewardId = "VipDaily" });
			Assert.Equal(realMoney + 3, world.Quantity("RealMoney"));
			Assert.False(world.Run(new GetPeriodicRewardCommand { PeriodicRewardId = "VipDaily" }).IsSuccessful);
			world.Time = TimeSpan.FromDays(1);
			// A day later the same reward can be taken again.
			world.Ok(new GetPeriodicRewardCommand { PeriodicRewardId = "VipDaily" });
		}

		[Fact]
		public void BattlePassRewardNeedsItsMilestone()
		{
			var world = StrategyWorld.Create();
			// Passes are planned by calendar month from the player's clock, and a first pass is not offered in its
			// month's last week: the player comes back at noon of day 14 of next month's pass.
			var nextMonth = world.Player.CreationDate.AddMonths(1);
			// Subtracting CreationDate turns the calendar moment into the offset that world.Time
			// holds.
			world.Time = new DateTime(nextMonth.Year, nextMonth.Month, 14, 12, 0, 0) - world.Player.CreationDate;
			world.Ok(new RefreshBattlePassesCommand());
			world.Ok(new JoinBattlePassCommand());
			var battlePass = world.World.Strategy.Resolve<BattlePassHelper>().FindActiveBattlePass();
			// The id is BattlePass followed by the two-digit month; for example, March gives
			// BattlePass03.
			Assert.Equal($"BattlePass{nextMonth.Month:00}", battlePass.Id);
			// The pass has no score yet, so milestone 1 is not reached.
			Assert.False(world.Run(new TakeBattlePassRewardCommand { Milestone = 1 }).IsSuccessful);

			// The easy quest "BpCollect" completes with any item change; the refresh pays its 10 points.
			world.Grant("Money", 1);
			world.Ok(new RefreshBattlePassQuestsCommand());
			Assert.Equal(10, battlePass.Score);
			var money = world.Quantity("Money");
			world.Ok(new TakeBattlePassRewardCommand { Milestone = 1 });
			Assert.Equal(money + 200, world.Quantity("Money"));
			Assert.False(world.Run(new TakeBattlePassRewardCommand { Milestone = 1 }).IsSuccessful);
			// The premium claim on the same milestone is also refused.
			Assert.False(world.Run(new TakeBattlePassRewardCommand { Milestone = 1, IsPremium = true }).IsSuccessful);

			// After the month the pass is completed; the claimed milestone is not paid again.
			world.Time += TimeSpan.FromDays(31);
			world.Ok(new CompleteBattlePassCommand());
			Assert.Equal(money + 200, world.Quantity("Money"));
			// Completion adds no Money because milestone 1 was already claimed, and it leaves the
			// pass Finished.
			Assert.Equal(BattlePassStatus.Finished, battlePass.Status);
		}

		[Fact]
		public void BattlePassDailyQuestIsRenewedOnTheNextDay()
		{
			var world = StrategyWorld.Create();
			var nextMonth = world.Player.CreationDate.AddMonths(1);
			// One o'clock on day 1 of the next month puts the join on the pass's first day.
			world.Time = new DateTime(nextMonth.Year, nextMonth.Month, 1, 1, 0, 0) - world.Player.CreationDate;
			world.Ok(new RefreshBattlePassesCommand());
			world.Ok(new JoinBattlePassCommand());
			var battlePass = world.World.Strategy.Resolve<BattlePassHelper>().FindActiveBattlePass();
			Assert.Equal(1, battlePass.Quests.Single(q => q.Type == BattlePassQuestType.Easy).Day);

			world.Time += TimeSpan.FromDays(1);
			world.Ok(new RefreshBattlePassQuestsCommand());
			var quest = battlePass.Quests.Single(q => q.Type == BattlePassQuestType.Easy);
			Assert.Equal(2, quest.Day);
			// The renewed quest ends after the current world time.
			Assert.True(quest.EndTime > world.Time.Ticks);
		}
	}
}

/*
 * Xunit tests for starting and completing template missions and chaptered single missions, and for
 * the cheat that starts a single mission whose prerequisite is unmet. A squad started on a mission
 * is marked OnMission, so a second start with the same squad is refused until
 * CompleteMissionCommand ends the first. That command is matched by template id and UniqueId.
 * Victory() supplies a minimal winning result with empty playcard and enemy sets.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Commands.Strategy.Cheats;
using Evrino.MadDogs.Game.Commands.Strategy.Missions;
using Evrino.MadDogs.Game.Commands.Strategy.Single;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Xunit;

using Evrino.MadDogs.Tests.StrategyItems;

namespace Evrino.MadDogs.Tests.StrategyProgress
{
	public class SingleMissionsTests
	{
		/// <summary>
		/// Builds a new instance on every call.
		/// </summary>
		private static MissionResult Victory() => new MissionResult { IsVictory = true, VictoryType = MissionVictoryType.Elimination, Playcards = new OrderedSet<PlaycardMissionResult>(), Enemies = new OrderedSet<PlaycardMissionResult>() };

		[Fact]
		public void MissionStartsOnceAndPaysItsRewardOnVictory()
		{
			var world = StrategyWorld.Create();
			var squad = world.SquadPlaycardIds();

			world.Ok(new StartMissionCommand { MissionTemplateId = "SingleMission2", UniqueId = "m1", PlaycardItemIds = squad, CarItemId = world.CarId() });
			Assert.All(squad, id => Assert.Equal(Occupation.OnMission, world.Items.GetOccupation(id).Occupation));
			Assert.False(world.Run(new StartMissionCommand { MissionTemplateId = "SingleMission2", UniqueId = "m2", PlaycardItemIds = squad, CarItemId = world.CarId() }).IsSuccessful);

			world.Ok(new CompleteMissionCommand { MissionTemplateId = "SingleMission2", UniqueId = "m1", MissionResult = Victory() });
			// The check is against an absolute 30, not a value stored before the mission.
			Assert.Equal(30, world.Quantity("Experience"));
		}

		[Fact]
		public void SingleMissionStartsOnceAndPaysItsFirstRewardOnVictory()
		{
			var world = StrategyWorld.Create();
			var squad = world.SquadPlaycardIds();
			var money = world.Quantity("Money");
			// Mission2 requires Mission1.
			Assert.False(world.Run(new StartSingleMissionCommand { ChapterId = "Chapter1", MissionId = "Mission2", UniqueId = "s0", PlaycardItemIds = squad, CarItemId = world.CarId() }).IsSuccessful);

			world.Ok(new StartSingleMissionCommand { ChapterId = "Chapter1", MissionId = "Mission1", UniqueId = "s1", PlaycardItemIds = squad, CarItemId = world.CarId() });
			Assert.False(world.Run(new StartSingleMissionCommand { ChapterId = "Chapter1", MissionId = "Mission1", UniqueId = "s2", PlaycardItemIds = squad, CarItemId = world.CarId() }).IsSuccessful);

			// Chapter1's Mission1 is completed through the template id SingleMission1.
			world.Ok(new CompleteMissionCommand { MissionTemplateId = "SingleMission1", UniqueId = "s1", MissionResult = Victory() });
			Assert.Equal(money + 200, world.Quantity("Money"));
			// One victory raises PassedCount to 1, which meets Mission2's requirement, so Mission2
			// now starts with the freed squad.
			Assert.Equal(1, world.World.Strategy.Resolve<SingleChapterMissionHelper>().FindSingleMission("Chapter1", "Mission1").PassedCount);
			world.Ok(new StartSingleMissionCommand { ChapterId = "Chapter1", MissionId = "Mission2", UniqueId = "s3", PlaycardItemIds = squad, CarItemId = world.CarId() });
		}

		[Fact]
		public void CheatStartsASingleMissionThatIsNotAvailableYet()
		{
			var world = StrategyWorld.Create();
			var squad = world.SquadPlaycardIds();

			// Mission2 starts here even though Mission1 was never passed, which the ordinary
			// command refuses.
			world.Ok(new StartSingleMissionCheatCommand { ChapterId = "Chapter1", MissionId = "Mission2", UniqueId = "c1", PlaycardItemIds = squad, CarItemId = world.CarId() });
			Assert.All(squad, id => Assert.Equal(Occupation.OnMission, world.Items.GetOccupation(id).Occupation));
		}
	}
}

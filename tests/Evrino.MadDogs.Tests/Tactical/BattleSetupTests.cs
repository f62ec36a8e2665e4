/*
 * Checks the tactical battle's setup commands against the shipped game data. The tests cover map
 * loading, spawning playcards, mission NPCs, event enemies and premium cars, car and skin-set
 * bonuses, and starting the game. Each test builds a fresh Battle, runs commands on it, and checks
 * success through battle.Ok or IsSuccessful. Most tests then read units back through
 * battle.Tactical and compare their templates, abilities and positions.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Tests.StrategyItems;
using Xunit;

namespace Evrino.MadDogs.Tests.Tactical
{
	public class BattleSetupTests
	{
		[Fact]
		public void Initialize_BuildsTheMapGridZonesAndTeamsFromNeutralOn()
		{
			var battle = Battle.Create("Alley");

			var grid = battle.Tactical.Grid.GetGrid();
			// The Alley map is 5 cells wide and 9 high.
			Assert.Equal((5, 9), (grid.Width, grid.Height));
			Assert.Equal(CellState.LargeStaticObstacle, battle.Graph.GetState(new Point(3, 4)));
			Assert.Equal("Alley", battle.Mission.MapId);
			// Teams must be listed with Neutral first, then team 1 and team 2.
			Assert.Equal(new[] { TeamId.Neutral, (TeamId)1, (TeamId)2 }, battle.Tactical.Teams.List().Select(t => battle.Tactical.Teams.GetTeam(t).Id));
			// The map's stuff zone gets its one crate, owned by the Neutral team.
			var crate = battle.Tactical.Stuff.List().Single();
			Assert.Equal(TeamId.Neutral, crate.Team.Id);
			// The 1.5 bound accepts a crate placed on or beside (1, 6), not only exactly on it.
			Assert.True(new Point(crate.Position.X, crate.Position.Y).Distance(new Point(1, 6)) <= 1.5f);
			// The crate's cell must be marked as a small dynamic obstacle, like a unit's.
			Assert.Equal(CellState.SmallDynamicObstacle, battle.Graph.GetState(crate.Position));
		}

		[Fact]
		public void SpawnPlaycard_PlacesAnEquippedUnitOnAClearCellOnly()
		{
			var battle = Battle.Create();

			var bob = battle.Spawn((TeamId)1, 1, 0);

			// A plain spawn must come equipped: a Pistol as its ranged weapon and a Reload
			// ability.
			Assert.Equal("Pistol", bob.RangedWeapon.TemplateId);
			Assert.Contains(bob.Abilities, a => a.TemplateId == "Reload");
			Assert.Equal(CellState.SmallDynamicObstacle, battle.Graph.GetState(new Point(1, 0)));
			// Cell (1, 0) now holds Bob, so a spawn there for the other team must fail.
			Assert.False(battle.Run(battle.SpawnCommand((TeamId)2, 1, 0)).IsSuccessful);
		}

		[Fact]
		public void SpawnPlaycardCreate_TakesThePlayersPlaycard()
		{
			var strategy = StrategyWorld.Create();
			var items = strategy.World.Strategy.Items;
			// The item id of Bob's first playcard in the strategy world ties the spawned unit back
			// to that item.
			var playcardItemId = items.GetPlaycard(items.ListPlaycards("Bob").First()).Id;

			var command = SpawnPlaycardCommand.Create(strategy.World.Strategy, playcardItemId, (TeamId)1, new Point(3, 0), false);
			var battle = Battle.Create();
			battle.Ok(battle.Run(command));

			var bob = battle.Tactical.Playcards.List((TeamId)1).Single();
			// The unit must keep the item id as ExternalId, plus the template and skin of the
			// strategy item.
			Assert.Equal((playcardItemId, "Bob", "Skin_Bob"), (bob.Playcard.ExternalId, bob.TemplateId, bob.Playcard.SkinTemplateId));
			// The unit must start at full health, the MaxHitPoints the command worked out.
			Assert.Equal(command.MaxHitPoints, bob.Health.HitPoints);
		}

		[Fact]
		public void SpawnNpcPlayer_SpawnsTheMissionEnemiesOnTheTeamEdgeWithTheirSkinSetBonus()
		{
			var battle = Battle.Create("Mission1");

			battle.Ok(battle.Run(new SpawnNpcPlayerCommand { Team = (TeamId)2, CampaignMissionId = "Mission1" }));

			var npcs = battle.Tactical.Playcards.List((TeamId)2).ToList();
			Assert.Equal(new[] { "Bob", "Max" }, npcs.Select(n => n.TemplateId).OrderBy(t => t));
			// Every NPC must be AI-driven and stand on the grid's last row (Height - 1), team 2's
			// edge.
			Assert.All(npcs, n => Assert.True(n.IsNpc && n.Ai != null && n.Position.Y == battle.Graph.Height - 1));
			// Bob and Max wear the two skins of the Gang set.
			Assert.All(npcs, n => Assert.True(n.HasAbility("GangSpirit")));
		}

		[Fact]
		public void SpawnGameEventNpc_SpawnsEachEnemyAtItsLevel()
		{
			var battle = Battle.Create();

			battle.Ok(battle.Run(new SpawnGameEventNpcCommand { Team = (TeamId)2, Enemies = new List<GameEventEnemy> { new GameEventEnemy { PlaycardTemplateId = "Ann", Level = 2 } } }));

			var ann = battle.Tactical.Playcards.List((TeamId)2).Single();
			Assert.Equal(("Ann", 2), (ann.TemplateId, ann.Playcard.Level));
			Assert.True(ann.IsNpc);

			// An enemy of an unarmed template is spawned without a weapon.
			var json = JsonNode.Parse(File.ReadAllText(ShippedGameData.Path));
			// This edits a JSON copy of the shipped data so that Ann's template has no Weapon key.
			// The file on disk stays unchanged.
			json["PlaycardTemplate"].AsArray().Single(t => (string)t["Id"] == "Ann").AsObject().Remove("Weapon");
			battle = Battle.Create(data: GameData.Load(json.ToJsonString()));
			battle.Ok(battle.Run(new SpawnGameEventNpcCommand { Team = (TeamId)2, Enemies = new List<GameEventEnemy> { new GameEventEnemy { PlaycardTemplateId = "Ann", Level = 2 } } }));
			// A template without a Weapon must spawn with a null RangedWeapon rather than fail.
			Assert.Null(battle.Tactical.Playcards.List((TeamId)2).Single().RangedWeapon);
		}

		[Fact]
		public void SpawnPremiumCar_GivesTheTeamACarWithItsActiveAbilitiesOnly()
		{
			var battle = Battle.Create();

			// The car item id 7 and the real money 50 must carry over onto the spawned car.
			battle.Ok(battle.Run(new SpawnPremiumCarCommand { Team = (TeamId)1, CarTemplateId = "Hotrod", RealMoney = 50, Charges = 2, CarItemId = 7 }));

			var car = battle.Tactical.PremiumCarHelper.Find((TeamId)1);
			Assert.True(car.IsCar);
			Assert.Equal((7, 50), (car.Car.ExternalId, car.Car.RealMoneyAvailable));
			// Only HotrodNitro must sit on the car. The passive HotrodArmor goes to units through
			// ApplyCarBonus instead.
			Assert.Equal(new[] { "HotrodNitro" }, car.Abilities.Select(a => a.TemplateId));
			// The command's Charges value of 2 must land on that ability.
			Assert.Equal(2, car.Abilities.Single().Charges);
			Assert.Null(battle.Tactical.PremiumCarHelper.Find((TeamId)2));
			// A car that is not premium is refused.
			Assert.False(battle.Run(new SpawnPremiumCarCommand { Team = (TeamId)2, CarTemplateId = "Jeep" }).IsSuccessful);
		}

		[Fact]
		public void ApplyCarBonus_GrantsThePassiveBonusesOnceToTheTeamUnits()
		{
			var battle = Battle.Create();
			var bob = battle.Spawn((TeamId)1, 1, 0);
			var max = battle.Spawn((TeamId)2, 1, 5, "Max");

			battle.Ok(battle.Run(new ApplyCarBonusCommand { Team = (TeamId)1, CarTemplateId = "Hotrod" }));
			// The same bonus is applied twice to check that it does not stack, which Assert.Single
			// confirms.
			battle.Ok(battle.Run(new ApplyCarBonusCommand { Team = (TeamId)1, CarTemplateId = "Hotrod" }));

			Assert.Single(bob.Abilities, a => a.TemplateId == "HotrodArmor");
			Assert.False(bob.HasAbility("HotrodNitro"));
			// Max belongs to team 2, so team 1's car bonus must not reach him.
			Assert.False(max.HasAbility("HotrodArmor"));
		}

		[Fact]
		public void ApplySkinSetBonus_GrantsTheBonusToTheSetMembersOfTheTeam()
		{
			var battle = Battle.Create();
			var bob = battle.Spawn((TeamId)1, 1, 0);
			var ann = battle.Spawn((TeamId)1, 2, 0, "Ann");

			// Only members of the Gang set on the team get the bonus. Bob qualifies and Ann does
			// not.
			battle.Ok(battle.Run(new ApplySkinSetBonusCommand { Team = (TeamId)1, PlaycardSkinSetId = "Gang", PlaycardSkinSetSize = 2 }));

			Assert.True(bob.HasAbility("GangSpirit"));
			Assert.False(ann.HasAbility("GangSpirit"));
		}

		[Fact]
		public void StartGame_WalksUnitsToTheirStartAndGivesTheFirstTeamTheTurn()
		{
			var battle = Battle.CreateStarted();

			// A started game must sit at round 1, turn 1.
			Assert.Equal((1, 1), (battle.Mission.Round, battle.Mission.Turn));
			Assert.True(battle.HasTurn((TeamId)1));
			Assert.False(battle.HasTurn((TeamId)2));
			// Team 1 must open with 4 action points.
			Assert.Equal(4, battle.ActionPoints((TeamId)1));
			// Team 1 units stand first in the turn order.
			Assert.Equal(new[] { 1, 1, 2, 2 }, battle.Mission.PlaycardsTurnOrder.Select(id => (int)battle.Unit(id).Team.Id));
			// Each unit walked to (or next to) the middle of the row beside its team's edge, without using its move.
			Assert.All(battle.Tactical.Playcards.List(), p => Assert.True(p.Position.ToPoint().Distance(new Point(4, p.Team.Id == (TeamId)1 ? 1 : 4)) < 1.5f && !p.HasMovedInThisTurn));
			// Starting a game that is already running must fail.
			Assert.False(battle.Run(new StartGameCommand()).IsSuccessful);
		}
	}
}

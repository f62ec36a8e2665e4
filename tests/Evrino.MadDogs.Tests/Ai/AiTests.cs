/*
 * Checks that computer-controlled units attack an enemy in reach, close in on one out of reach,
 * use the right item on the right target, and hand the turn over at the end. Each test builds a
 * fresh battle, either through Start or through Battle.Create, and then drives a unit through one
 * of two entry points. The class-tactic entry point is CommonPlaycardAi.Instance.DoAction; the
 * data-driven one is PlaycardAi.Act. Every command goes through Execute, so its result lands in
 * the issued list. The assertions read that list and the battle state afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evrino.MadDogs.Game.Ai;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Commands.Tactical.Cheats;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Tests.Tactical;
using Xunit;

namespace Evrino.MadDogs.Tests.Ai
{
	public class AiTests
	{
		/// <summary>
		/// Team numbers used by every spawn here. Start switches every Ai unit to computer control,
		/// while Enemy units are only switched when a test does it itself.
		/// </summary>
		private static readonly TeamId Ai = (TeamId)1;
		private static readonly TeamId Enemy = (TeamId)2;

		/// <summary>
		/// Error level, so only errors from the AI code reach the test output. The same logger is
		/// handed to DoAction and AiTeamTurn.Play.
		/// </summary>
		private readonly ILog log = new ConsoleLogManager(ConsoleLogManager.Level.Error).GetLogger(typeof(AiTests));
		/// <summary>
		/// Results of every command run through Execute, in the order they were issued. Tests read
		/// First() as the unit's decision and Last() as the end of a team turn. xUnit builds a new
		/// instance for each test, so the list starts empty every time.
		/// </summary>
		private readonly List<ExecutionResult<Command>> issued = new List<ExecutionResult<Command>>();
		/// <summary>
		/// Assigned by Start or directly by a test. Execute, Play and DistanceToEnemies all read
		/// it, so it must be set before any of them runs.
		/// </summary>
		private Battle battle;

		/// <summary>
		/// A started battle on Alley (5×9), two units a team (the enemies, of the given template, at
		/// (2, 6) and (2, 7)); team 1 is computer-controlled and has the turn. Returns team 1's unit of
		/// the given template (its class picks the tactic), teleported next to the enemy at (2, 6), in
		/// reach of every weapon; out of range, to the corner (0, 0), 6+ cells from every enemy.
		/// </summary>
		private BattleEntity Start(bool outOfRange = false, string templateId = "Bob", GameData data = null, string enemyTemplateId = "Bob")
		{
			battle = Battle.Create("Alley", data);
			// The unit starts at (1, 0), but Start keeps only its id because the unit is
			// teleported later.
			var id = battle.Spawn(Ai, 1, 0, templateId).Id;
			battle.Spawn(Ai, 2, 0);
			battle.Spawn(Enemy, 1, 8, enemyTemplateId);
			battle.Spawn(Enemy, 2, 8, enemyTemplateId);
			// The game must be started before AI switching and forced moves, so these three steps
			// keep this order.
			battle.Ok(battle.Run(new StartGameCommand()));
			// Every Ai unit is switched, not just the returned one, so the team-turn tests can act
			// with both.
			foreach (var u in battle.Tactical.Playcards.List(Ai)) battle.Ok(battle.Run(new SwitchAiCommand { StuffOrPlaycardId = u.Id }));
			// The teleport happens after the start, so the final cell is (3, 6), beside the enemy
			// at (2, 6), or the corner (0, 0).
			battle.Ok(battle.Run(new ForceMoveCommand { StuffOrPlaycardId = id, NewPosition = outOfRange ? new Point(0, 0) : new Point(3, 6), MovementType = MovementType.Teleport }));
			return battle.Unit(id);
		}

		/// <summary>
		/// Handed to the AI as its command callback. It runs each command and records the result
		/// whether or not it succeeded, so tests can check IsSuccessful afterwards.
		/// </summary>
		private ExecutionResult<Command> Execute(Command command)
		{
			var result = battle.Run(command);
			issued.Add(result);
			return result;
		}

		private void Play(BattleEntity unit, bool classTactics)
		{
			// The class tactic may issue several commands through Execute within one call.
			if (classTactics) { CommonPlaycardAi.Instance.DoAction(unit, battle.Tactical, Execute, log); return; }
			var decision = PlaycardAi.Act(unit, battle.Tactical, new AiDecisionContext(battle.Tactical, unit));
			// The data path yields at most one command, and a null Action issues nothing, which
			// leaves issued empty.
			if (decision.Action != null) Execute(decision.Action);
		}

		/// <summary>
		/// Gives the shortest distance from the unit to any Enemy unit. Min throws on an empty
		/// sequence, so this needs at least one enemy alive.
		/// </summary>
		private float DistanceToEnemies(BattleEntity unit) => battle.Tactical.Playcards.List(Enemy).Min(e => e.Position.Distance(unit.Position.ToPoint()));

		[Theory]
		[InlineData(true, "Bob")]
		[InlineData(true, "Ann")]
		[InlineData(true, "Max")]
		[InlineData(true, "Eva")]
		[InlineData(false, "Bob")]
		public void UnitInRangeOfAnEnemy_AttacksIt(bool classTactics, string templateId)
		{
			var unit = Start(templateId: templateId);

			Play(unit, classTactics);

			// The Solder's tactic throws its grenade at the two enemies; the others shoot or, the Tank, strike.
			var (caster, aim) = issued.First().Command switch
			{
				UseGroundAbilityCommand grenade => (grenade.StuffOrPlaycardId, grenade.TargetPosition),
				UseTargetedAbilityCommand attack => (attack.StuffOrPlaycardId, battle.Unit(attack.TargetStuffOrPlaycardId).Position.ToPoint()),
				var other => throw new Xunit.Sdk.XunitException("Not an attack: " + other)
			};
			// Only the first command is checked: it must succeed and land on a cell occupied by an
			// enemy.
			Assert.True(issued.First().IsSuccessful);
			Assert.Contains(battle.Tactical.Playcards.List(Enemy), e => e.Position.ToPoint() == aim);
			// The caster must be the placed unit itself, not its teammate at (2, 0).
			Assert.Equal(unit.Id, caster);
		}

		[Theory]
		[InlineData(true, "Bob")]
		[InlineData(true, "Ann")]
		[InlineData(true, "Eva")]
		[InlineData(false, "Bob")]
		public void UnitOutOfRange_MovesCloser(bool classTactics, string templateId)
		{
			var unit = Start(outOfRange: true, templateId: templateId);
			var before = DistanceToEnemies(unit);
			// Guards the setup: from (0, 0) the nearest enemy must be more than 5 away before the
			// unit plays.
			Assert.True(before > 5);

			Play(unit, classTactics);

			// The first command must be a successful move, and the unit, read again by id, must
			// end strictly closer to the enemies than before.
			Assert.IsType<MoveCommand>(issued.First().Command);
			Assert.True(issued.First().IsSuccessful);
			Assert.True(DistanceToEnemies(battle.Unit(unit.Id)) < before);
		}

		[Theory]
		[InlineData(4)]
		[InlineData(3)]
		public void ScoutInRangeOfATankOnAnUnsafeCell_TakesTheStimulantAndShootsFromHerCell(int teamPoints)
		{
			// Both enemies use the Max template here.
			var scout = Start(templateId: "Eva", enemyTemplateId: "Max");
			// Two cells from the Tank at (2, 6); the teammate's step spends a point of the team's 4.
			battle.Ok(battle.Run(new ForceMoveCommand { StuffOrPlaycardId = scout.Id, NewPosition = new Point(2, 4), MovementType = MovementType.Teleport }));
			var teammate = battle.Tactical.Playcards.List(Ai).Single(u => u.Id != scout.Id);
			// With 3 points, the teammate steps from (2, 0) to (2, 1) first, which uses up one of
			// the team's points.
			if (teamPoints < 4) battle.Ok(battle.Run(new MoveCommand { StuffOrPlaycardId = teammate.Id, Position = new Point(2, 1) }));
			// Confirms that the pool holds the intended number of points before the scout acts.
			Assert.Equal(teamPoints, battle.ActionPoints(Ai));

			Play(scout, true);

			// What she uses before any move, so from her cell.
			var used = issued.TakeWhile(r => r.Command is UseTargetedAbilityCommand).Select(r => (UseTargetedAbilityCommand)r.Command).ToList();
			// Only the uses made before any move must succeed; commands issued later are not
			// checked here.
			Assert.All(issued.Take(used.Count), r => Assert.True(r.IsSuccessful, r.ToString()));
			// The first use must be the stimulant aimed at herself, and at least one of the later
			// targeted uses must hit an enemy.
			Assert.Equal(("ItemStimulant", scout.Id), (used[0].AbilityTemplateId, used[0].TargetStuffOrPlaycardId));
			Assert.Contains(used, c => battle.Unit(c.TargetStuffOrPlaycardId).Team.Id == Enemy);
		}

		[Fact]
		public void DataDecisionOfTypeAbilityUse_UsesTheAbility()
		{
			// Rewrites the shipped JSON text so that every "Type": "Attack" becomes AbilityUse.
			// The match is exact text, so the next line confirms that no Attack entry survived.
			var data = GameData.Load(File.ReadAllText(ShippedGameData.Path).Replace("\"Type\": \"Attack\"", "\"Type\": \"AbilityUse\""));
			Assert.DoesNotContain(data.GetAiActions(), a => a.Type == AiActionType.Attack);
			var unit = Start(data: data);

			var decision = PlaycardAi.Act(unit, battle.Tactical, new AiDecisionContext(battle.Tactical, unit));

			// The decision's ActionName is looked up by Id, and Single throws if the id is missing
			// or repeated.
			Assert.Equal(AiActionType.AbilityUse, data.GetAiActions().Single(a => a.Id == decision.ActionName).Type);
			Assert.True(Execute(decision.Action).IsSuccessful);
		}

		[Fact]
		public void MeleeUnitOutOfReach_WalksTowardTheNearestEnemy()
		{
			// Built without Start, so nothing is switched to AI and nothing is teleported: one Ai
			// unit with a knife at (0, 0) and one enemy at (4, 4).
			battle = Battle.Create("Alley");
			var spawn = battle.SpawnCommand(Ai, 0, 0, "Max");
			spawn.WeaponTemplateId = "Knife";
			battle.Ok(battle.Run(spawn));
			var enemy = battle.Spawn(Enemy, 4, 4);
			battle.Ok(battle.Run(new StartGameCommand()));
			var unit = battle.Tactical.Playcards.List(Ai).Single();

			Play(unit, true);

			Assert.IsType<MoveCommand>(issued.First().Command);
			Assert.True(issued.First().IsSuccessful);
			// The unit, read again by id, must end closer to the enemy than its start cell (0, 0)
			// was.
			Assert.True(battle.Unit(unit.Id).Position.Distance(enemy.Position.ToPoint()) < new Point(0, 0).Distance(enemy.Position.ToPoint()));
		}

		[Fact]
		public void UnitWhoseWeaponDealsNoDamage_StillPlaysItsTurn()
		{
			battle = Battle.Create("Alley");
			var spawn = battle.SpawnCommand(Ai, 0, 0);
			// The unit's weapon deals zero damage. The test only requires that the turn issues
			// something and that every command succeeds.
			spawn.WeaponDamage = 0;
			battle.Ok(battle.Run(spawn));
			battle.Spawn(Enemy, 2, 8);
			battle.Ok(battle.Run(new StartGameCommand()));

			Play(battle.Tactical.Playcards.List(Ai).Single(), true);

			Assert.NotEmpty(issued);
			Assert.All(issued, r => Assert.True(r.IsSuccessful, r.ToString()));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void UnitWithoutActionPoints_EndsWithoutACommand(bool classTactics)
		{
			// Start gives the turn to team 1, so the enemy played below holds no action points.
			Start();
			// Team 2 does not have the turn, so it has no action points.
			var enemy = battle.Tactical.Playcards.List(Enemy).First();
			// The enemy is switched to AI so that both paths can be run for it.
			battle.Ok(battle.Run(new SwitchAiCommand { StuffOrPlaycardId = enemy.Id }));

			Play(enemy, classTactics);

			// Neither path may issue a command, failed or not.
			Assert.Empty(issued);
		}

		[Fact]
		public void TeamTurn_TheNpcTasersItsEnemyNotItsTeammate()
		{
			// The unit that Start returns at (3, 6) is the Thug's teammate in this test.
			var teammate = Start();
			// The Thug at (3, 7) has the teammate at (3, 6) and the enemy at (2, 7) beside it.
			battle.Ok(battle.Run(new SpawnNpcCommand { Team = Ai, Position = new Point(3, 7), NpcTemplateId = "Thug" }));

			AiTeamTurn.Play(battle.Tactical, Ai, Execute, log);

			// Single throws unless exactly one taser use was issued during the team turn.
			var taser = issued.Select(r => r.Command).OfType<UseTargetedAbilityCommand>().Single(c => c.AbilityTemplateId == "ItemTaser");
			var target = battle.Unit(taser.TargetStuffOrPlaycardId);
			Assert.Equal(Enemy, target.Team.Id);
			// The target must be the stunned one, and the teammate beside the Thug must stay
			// unstunned.
			Assert.True(target.IsStunned);
			Assert.False(teammate.IsStunned);
		}

		[Fact]
		public void TeamTurn_IssuesOnlyCommandsThatPassTheirConditions_ThenTheBattleMovesOn()
		{
			// Out of range, so the units must move before they can do anything else.
			Start(outOfRange: true);

			// The returned count must be positive. Every issued command must succeed, there must
			// be more than one of them, and the last must end the turn.
			var actions = AiTeamTurn.Play(battle.Tactical, Ai, Execute, log);

			Assert.True(actions > 0);
			Assert.All(issued, r => Assert.True(r.IsSuccessful, r.ToString()));
			Assert.IsType<EndTurnCommand>(issued.Last().Command);
			Assert.True(issued.Count > 1);
			// After the AI's EndTurnCommand, the turn belongs to Enemy and no longer to Ai.
			Assert.True(battle.HasTurn(Enemy));
			Assert.False(battle.HasTurn(Ai));
		}
	}
}

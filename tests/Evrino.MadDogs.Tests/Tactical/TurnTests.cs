/*
 * Checks the tactical turn rules by running commands on a started battle and reading its state
 * afterwards. Each test starts from Battle.CreateStarted, where team 1 holds the turn with four
 * action points and team 2 waits. Commands run in order because later ones depend on what earlier
 * ones left behind, such as a passed turn, a teleported unit or a pending effect. A refused
 * command reports IsSuccessful as false. battle.Ok takes a run result and returns it, so its
 * events can be checked.
 */
using System.Linq;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Commands.Tactical.Cheats;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Xunit;

namespace Evrino.MadDogs.Tests.Tactical
{
	public class TurnTests
	{
		/// <summary>
		/// Casts the number to TeamId and takes the first playcard listed for that team; First
		/// throws if the team has none.
		/// </summary>
		private static BattleEntity FirstUnit(Battle battle, int team) => battle.Tactical.Playcards.List((TeamId)team).First();

		[Fact]
		public void Move_WalksThePathAndSpendsActionPointsOncePerTurn()
		{
			var battle = Battle.CreateStarted();
			var bob = FirstUnit(battle, 1);
			// Two cells to the left on the same row, so the walk is two steps long, which is the
			// distance asserted below.
			var target = new Point(bob.Position.X - 2, bob.Position.Y);

			var result = battle.Ok(battle.Run(new MoveCommand { StuffOrPlaycardId = bob.Id, Position = target }));

			Assert.Equal(target, bob.Position.ToPoint());
			// Two steps at speed 3 cost one action point of the team's four.
			Assert.Equal(3, battle.ActionPoints((TeamId)1));
			Assert.Equal(2, bob.Movement.DistanceTraveled);
			Assert.Contains(result.Events, e => e is EntityHasMovedEvent);
			// Arriving marks the destination cell in the path graph as a small dynamic obstacle.
			Assert.Equal(CellState.SmallDynamicObstacle, battle.Graph.GetState(target));
			// Once the unit has moved this turn, even a one-step move is refused, although three
			// action points remain.
			Assert.False(battle.Run(new MoveCommand { StuffOrPlaycardId = bob.Id, Position = new Point(target.X - 1, target.Y) }).IsSuccessful);
		}

		[Fact]
		public void Move_IsRefusedIntoAnOccupiedFarOrUnreachableCellAndOutOfTurn()
		{
			var battle = Battle.CreateStarted("Alley");
			var units = battle.Tactical.Playcards.List((TeamId)1).ToList();
			var bob = units[0];
			// The cheat teleport puts the unit on a known cell of the Alley map, so the refused
			// targets below lie at fixed distances from it.
			battle.Ok(battle.Run(new ForceMoveCommand { StuffOrPlaycardId = bob.Id, NewPosition = new Point(4, 2), MovementType = MovementType.Teleport }));

			// Moving onto a teammate's cell is refused.
			Assert.False(battle.Run(new MoveCommand { StuffOrPlaycardId = bob.Id, Position = units[1].Position }).IsSuccessful);
			// (4, 4) is walled in; (0, 6) is more than one action point of walking away.
			Assert.False(battle.Run(new MoveCommand { StuffOrPlaycardId = bob.Id, Position = new Point(4, 4) }).IsSuccessful);
			Assert.False(battle.Run(new MoveCommand { StuffOrPlaycardId = bob.Id, Position = new Point(0, 6) }).IsSuccessful);
			// A team 2 unit cannot move while team 1 holds the turn.
			Assert.False(battle.Run(new MoveCommand { StuffOrPlaycardId = FirstUnit(battle, 2).Id, Position = new Point(0, 6) }).IsSuccessful);
			// No refusal moved the unit or spent points, and the teleport spent none either.
			Assert.Equal(new Point(4, 2), bob.Position.ToPoint());
			Assert.Equal(4, battle.ActionPoints((TeamId)1));
		}

		[Fact]
		public void EndTurn_PassesTheTurnAndActionPointsToTheNextTeamAndAppliesPendingEffects()
		{
			var battle = Battle.CreateStarted();
			var max = FirstUnit(battle, 2);
			// A delayed effect of -10 with a duration of one beginning-of-turn unit leaves hit
			// points alone when applied and lands when the next turn begins.
			battle.Ok(battle.Run(new ApplyEffectCommand
			{
				StuffOrPlaycardId = max.Id,
				Effect = new Effect { Source = Identity.World, Attribute = EffectAttribute.HitPointsPassingArmorPoints, Value = -10, ApplicationTime = EffectApplicationTime.Delayed, ApplicationMethod = EffectApplicationMethod.Addition, DurationUnits = EntityEvent.BeginingOfTurn, Duration = 1 }
			}));
			Assert.Equal(100, max.Health.HitPoints);

			battle.Ok(battle.Run(new EndTurnCommand { Team = (TeamId)1 }));

			Assert.False(battle.HasTurn((TeamId)1));
			Assert.True(battle.HasTurn((TeamId)2));
			// The finishing team drops to 0 action points and the next team gets its full 4.
			Assert.Equal((0, 4), (battle.ActionPoints((TeamId)1), battle.ActionPoints((TeamId)2)));
			// Turn counts each team's turn and Round each full round: turn 2 of round 1 now, then
			// turn 3 of round 2 after team 2 ends.
			Assert.Equal((2, 1), (battle.Mission.Turn, battle.Mission.Round));
			// 100 - 10 = 90: the delayed effect landed as team 2's turn began.
			Assert.Equal(90, max.Health.HitPoints);
			// A team cannot end a turn it no longer holds.
			Assert.False(battle.Run(new EndTurnCommand { Team = (TeamId)1 }).IsSuccessful);

			// The second turn of the round closes it.
			battle.Ok(battle.Run(new EndTurnCommand { Team = (TeamId)2 }));
			Assert.True(battle.HasTurn((TeamId)1));
			Assert.Equal((3, 2), (battle.Mission.Turn, battle.Mission.Round));
		}

		[Fact]
		public void Surrender_DefeatsOnlyThatTeamOnce()
		{
			var battle = Battle.CreateStarted();

			var result = battle.Ok(battle.Run(new SurrenderCommand { Team = (TeamId)2 }));

			Assert.True(battle.IsDefeated((TeamId)2));
			Assert.False(battle.IsDefeated((TeamId)1));
			Assert.Single(result.Events.OfType<TeamHasSurrenderedEvent>());
			// A team that is already defeated cannot surrender again.
			Assert.False(battle.Run(new SurrenderCommand { Team = (TeamId)2 }).IsSuccessful);
		}

		[Fact]
		public void TutorialVictory_LeavesTheTeamTheLastOneStanding()
		{
			var battle = Battle.CreateStarted();

			battle.Ok(battle.Run(new TutorialVictoryCommand { Team = (TeamId)1 }));

			Assert.True(battle.IsDefeated((TeamId)2));
			Assert.False(battle.IsDefeated((TeamId)1));
			// The neutral team is not counted among the defeated.
			Assert.False(battle.IsDefeated(TeamId.Neutral));
		}

		[Fact]
		public void CaptureVictory_NeedsTheTurnAndTheCapturePointHeldAlone()
		{
			var battle = Battle.CreateStarted();
			// Team 2 starts around (4, 4), the capture point of the Yard; team 1 holds no capture point.
			Assert.False(battle.Run(new CaptureVictoryCommand { Team = (TeamId)2 }).IsSuccessful);
			battle.Ok(battle.Run(new EndTurnCommand { Team = (TeamId)1 }));

			// With the turn passed to it, team 2 wins by capture, which defeats team 1.
			battle.Ok(battle.Run(new CaptureVictoryCommand { Team = (TeamId)2 }));

			Assert.True(battle.IsDefeated((TeamId)1));
			Assert.False(battle.IsDefeated((TeamId)2));
		}
	}
}

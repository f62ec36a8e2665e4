/*
 * Xunit tests for tactical cheat commands, each on a fresh started Battle: killing a unit,
 * spawning an NPC, applying a status effect, teleporting past movement checks and toggling AI. The
 * results are read back through the unit objects, the move graph and the mission's turn order.
 */
using System.Linq;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Commands.Tactical.Cheats;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;
using Xunit;

namespace Evrino.MadDogs.Tests.Tactical
{
	public class CheatTests
	{
		[Fact]
		public void KillAndSpawnNpc_RemoveAUnitAndAddAnEquippedNpcToTheTurnOrder()
		{
			var battle = Battle.CreateStarted();
			var max = battle.Tactical.Playcards.List((TeamId)2).First();
			// The cell is saved before the kill so that the NPC can be spawned into it.
			var cell = max.Position.ToPoint();

			var kill = battle.Ok(battle.Run(new KillCommand { StuffOrPlaycardId = max.Id }));

			Assert.True(max.IsDead);
			// The dead unit no longer occupies its cell.
			Assert.Equal(CellState.Clear, battle.Graph.GetState(cell));
			Assert.Contains(kill.Events, e => e is EntityHasDiedEvent);
			// Killing the same unit again is refused.
			Assert.False(battle.Run(new KillCommand { StuffOrPlaycardId = max.Id }).IsSuccessful);

			battle.Ok(battle.Run(new SpawnNpcCommand { Team = (TeamId)2, Position = cell, NpcTemplateId = "Thug" }));

			var thug = battle.Tactical.Playcards.List((TeamId)2).Single(p => p.Position.ToPoint() == cell && !p.IsDead);
			// Spawned from NpcTemplateId Thug, the unit reports template Max with a Knife as its
			// melee weapon.
			Assert.Equal(("Max", "Knife"), (thug.TemplateId, thug.MeleeWeapon.TemplateId));
			Assert.True(thug.IsNpc && thug.Ai != null);
			// The new NPC is appended at the end of the turn order.
			Assert.Equal(thug.Id, battle.Mission.PlaycardsTurnOrder.Last());
		}

		[Fact]
		public void StatusAiAndForceMove_ChangeTheUnitWithoutUsualChecks()
		{
			var battle = Battle.CreateStarted();
			var bob = battle.Tactical.Playcards.List((TeamId)1).First();

			battle.Ok(battle.Run(new ApplyStatusEffectCommand { StuffOrPlaycardId = bob.Id, Status = EffectStatus.Stunned, Duration = 1, DurationUnits = EntityEvent.EndOfTurn }));
			Assert.True(bob.IsStunned);
			// An ordinary move by the stunned unit is refused.
			Assert.False(battle.Run(new MoveCommand { StuffOrPlaycardId = bob.Id, Position = new Point(1, 1) }).IsSuccessful);

			// A teleport moves the stunned unit anyway.
			battle.Ok(battle.Run(new ForceMoveCommand { StuffOrPlaycardId = bob.Id, NewPosition = new Point(1, 1), MovementType = MovementType.Teleport }));
			Assert.Equal(new Point(1, 1), bob.Position.ToPoint());

			// SwitchAiCommand toggles: the first call adds an AiComponent and the second removes
			// it.
			battle.Ok(battle.Run(new SwitchAiCommand { StuffOrPlaycardId = bob.Id }));
			Assert.NotNull(bob.Entity.GetComponent<AiComponent>());
			battle.Ok(battle.Run(new SwitchAiCommand { StuffOrPlaycardId = bob.Id }));
			Assert.Null(bob.Entity.GetComponent<AiComponent>());
		}
	}
}

/*
 * Tests drive a tactical battle through commands and check ability use: weapon attack rolls
 * against armor and health, kills, timed self effects, overwatch, ground area damage, a premium
 * car's ability, and refusals from cooldowns, charges and the one-attack-a-turn rule. Most tests
 * build their battle through Setup, which spawns the units, starts the game and teleports them
 * back to fixed cells, because starting the game moves them. Random outcomes are forced by
 * searching game times: a GameRandom seeded with a candidate TimeSpan replays the command's draws,
 * and Attack passes the chosen time to the executor so the command draws the same numbers.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Commands.Tactical.Cheats;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Tests.Tactical;
using Xunit;

namespace Evrino.MadDogs.Tests.Abilities
{
	public class AbilityCommandsTests
	{
		/// <summary>
		/// Team ids cast from raw numbers; Us owns the shooter, Them the foe and the bystander.
		/// </summary>
		private static readonly TeamId Us = (TeamId)1, Them = (TeamId)2;

		[Fact]
		public void UseTargetedAbility_WeaponAttackHitsMissesAndCritsByTheSeed_ArmorBeforeHitPoints()
		{
			// Each outcome gets a fresh battle, so armor and health are checked from full values.
			foreach (var outcome in new[] { "miss", "hit", "critical" })
			{
				var (battle, shooter, foe, _) = Setup();
				foe.Entity.AddComponent(new ArmorComponent { ArmorPoints = 5, MaxArmorPoints = 5 });
				foe.Entity.Refresh();
				var weapon = shooter.RangedWeapon;
				// Hit chance is accuracy scaled by the target's evasion, e.g. accuracy 0.8 and
				// evasion 0.25 give 0.8 × 0.75 = 0.6.
				var hitChance = weapon.Accuracy * (1f - foe.Defense.Evasion);
				// The attack draws the hit roll, then the critical roll, from the command's random.
				var seed = Enumerable.Range(1, 1000).Select(s => TimeSpan.FromSeconds(s)).First(time =>
				{
					// A fresh GameRandom from the same time replays the command's draws; if no
					// second from 1 to 1000 gives the outcome, First throws and the test fails.
					var random = new GameRandom(time);
					var hit = random.NextDouble() < hitChance;
					var critical = random.NextDouble() < weapon.CriticalStrikeChance;
					// A critical counts only on a hit, so a miss with a low second roll still maps
					// to "miss".
					return outcome == (!hit ? "miss" : critical ? "critical" : "hit");
				});

				var result = Attack(battle, shooter, foe, seed);

				Assert.True(result.IsSuccessful, result.Error);
				// Expected damage, rounded by Math.Round to even: damage 7 with multiplier 1.5
				// gives 10.5, which rounds to 10; a miss does 0.
				var damage = outcome == "miss" ? 0 : (int)Math.Round(weapon.Damage * (outcome == "critical" ? weapon.CriticalStrikeDamageMultiplier : 1f));
				// Armor absorbs first: with 5 armor, damage 8 leaves armor 0 and takes 3 hit
				// points, while damage 4 leaves armor 1 and full health.
				Assert.Equal(Math.Max(0, 5 - damage), foe.Armor.ArmorPoints);
				Assert.Equal(foe.Health.MaxHitPoints - Math.Max(0, damage - 5), foe.Health.HitPoints);
				// The command succeeds even on a miss; only the used-ability event tells whether
				// the attack landed.
				Assert.Equal(outcome != "miss", result.Events.OfType<AbilityHasBeenUsedEvent>().Single().IsSuccessful);
			}
		}

		[Fact]
		public void UseTargetedAbility_AKillingHitMarksTheUnitDead()
		{
			var (battle, shooter, foe, _) = Setup();
			// One hit point left, so any hit kills and only the hit roll matters.
			foe.Health.HitPoints = 1;
			var hitChance = shooter.RangedWeapon.Accuracy * (1f - foe.Defense.Evasion);
			// Only the first draw is replayed, since the critical roll cannot change the kill.
			var seed = Enumerable.Range(1, 100).Select(s => TimeSpan.FromSeconds(s)).First(time => new GameRandom(time).NextDouble() < hitChance);

			var result = Attack(battle, shooter, foe, seed);

			Assert.True(foe.IsDead);
			Assert.Contains(result.Events, e => e is EntityHasDiedEvent);
			// The dead unit's cell is expected to be freed on the battle graph.
			Assert.Equal(CellState.Clear, battle.Graph.GetState(foe.Position));
		}

		[Fact]
		public void UseSelfAbility_AppliesAnEffectThatEndsWithItsDuration()
		{
			var (battle, shooter, _, _) = Setup("Evasion");
			// Read before the ability, so the +0.3 is compared against the unit's own base
			// evasion, to 3 decimals since floats are summed.
			var evasion = shooter.Defense.Evasion;

			battle.Ok(battle.Run(new UseSelfAbilityCommand { StuffOrPlaycardId = shooter.Id, AbilityTemplateId = "Evasion" }));
			Assert.Equal(evasion + 0.3f, shooter.Defense.Evasion, 3);

			// The effect lasts until the end of the unit's turn.
			battle.Ok(battle.Run(new EndTurnCommand { Team = Us }));
			Assert.Equal(evasion, shooter.Defense.Evasion, 3);
		}

		[Fact]
		public void UseSelfAbility_OverwatchShootsAtAnEnemyMovingInTheWeaponZone()
		{
			var (battle, shooter, foe, _) = Setup("RangedOverwatch");
			// Overwatch is set on our turn; ending it hands the turn to Them, whose move should
			// trigger it.
			battle.Ok(battle.Run(new UseSelfAbilityCommand { StuffOrPlaycardId = shooter.Id, AbilityTemplateId = "RangedOverwatch" }));
			battle.Ok(battle.Run(new EndTurnCommand { Team = Us }));

			// The foe steps from (0, 3) to (1, 3), a cell the test expects inside the shooter's
			// weapon zone.
			var result = battle.Ok(battle.Run(new MoveCommand { StuffOrPlaycardId = foe.Id, Position = new Point(1, 3) }));

			Assert.Equal(shooter.Identity, result.Events.OfType<EntityOverwatchTriggeredEvent>().Single().Entity);
			// The triggered shot shows up as a RangedAttack use among the move's events.
			Assert.Contains(result.Events, e => e is AbilityIsUsedEvent used && used.AbilityTemplateId == "RangedAttack");
		}

		[Fact]
		public void UseGroundAbility_HitsTheUnitsInItsImpactZoneOnly()
		{
			var (battle, shooter, foe, bystander) = Setup("ItemGrenadeF1");

			// The throw lands at (1, 3), beside the foe at (0, 3); the shooter at (0, 0) and the
			// bystander at (7, 5) are expected outside the impact zone.
			battle.Ok(battle.Run(new UseGroundAbilityCommand { StuffOrPlaycardId = shooter.Id, AbilityTemplateId = "ItemGrenadeF1", TargetPosition = new Point(1, 3) }));

			Assert.Equal(foe.Health.MaxHitPoints - 20, foe.Health.HitPoints);
			Assert.Equal(bystander.Health.MaxHitPoints, bystander.Health.HitPoints);
			Assert.Equal(shooter.Health.MaxHitPoints, shooter.Health.HitPoints);
		}

		[Fact]
		public void UseCarAbility_UsesTheCarsAbilityAndItsCharge()
		{
			// Built without Setup: the car must be spawned before the game starts, and positions
			// do not matter here.
			var battle = Battle.Create();
			var driver = battle.Spawn(Us, 0, 0);
			var foe = battle.Spawn(Them, 0, 5);
			// One charge, so a single use should leave zero.
			battle.Ok(battle.Run(new SpawnPremiumCarCommand { Team = Us, CarTemplateId = "Hotrod", Charges = 1 }));
			battle.Ok(battle.Run(new StartGameCommand()));
			// Speed is read after the game starts, so the +2 measures the nitro alone.
			var speed = driver.Movement.Speed;

			var result = battle.Ok(battle.Run(new UseCarAbilityCommand { Team = Us }));

			Assert.Equal("HotrodNitro", result.Events.OfType<PremiumCarAbilityHasBeenUsedEvent>().Single().AbilityTemplateId);
			Assert.Equal(0, battle.Tactical.PremiumCarHelper.Find(Us).Abilities.Single().Charges);
			// The nitro speeds up the car's team only.
			Assert.Equal(speed + 2, driver.Movement.Speed);
			Assert.Equal(speed, foe.Movement.Speed);
		}

		[Fact]
		public void UseAbility_OnCooldownOrOutOfCharges_IsRefused()
		{
			var (battle, shooter, _, _) = Setup("Evasion", "ItemGrenadeF1");
			var grenade = new UseGroundAbilityCommand { StuffOrPlaycardId = shooter.Id, AbilityTemplateId = "ItemGrenadeF1", TargetPosition = new Point(1, 3) };
			var evade = new UseSelfAbilityCommand { StuffOrPlaycardId = shooter.Id, AbilityTemplateId = "Evasion" };
			// The grenade has one charge and Evasion gets a cooldown; each is used once, then the
			// same command objects are retried.
			battle.Ok(battle.Run(grenade));
			battle.Ok(battle.Run(evade));

			Assert.Equal(0, shooter.GetAbility("ItemGrenadeF1").Charges);
			Assert.False(battle.Run(grenade).IsSuccessful);
			Assert.Equal(2, shooter.GetAbility("Evasion").Cooldown);
			Assert.False(battle.Run(evade).IsSuccessful);
		}

		[Fact]
		public void UseTargetedAbility_OneAttackATurn_UnlimitedAttackGivesAnother()
		{
			var (battle, shooter, foe, _) = Setup();
			// Assigning the array replaces the spawn's default abilities, so this ally at (1, 0)
			// carries only UnlimitedAttack.
			var command = battle.SpawnCommand(Us, 1, 0, "Ann");
			command.PlaycardAbilityTemplateIds = new[] { "UnlimitedAttack" };
			battle.Ok(battle.Run(command));
			// The ally is our one unit that is not the shooter.
			var ally = battle.Tactical.Playcards.List(Us).Single(u => u.Id != shooter.Id);
			var attack = new UseTargetedAbilityCommand { StuffOrPlaycardId = shooter.Id, AbilityTemplateId = "RangedAttack", TargetStuffOrPlaycardId = foe.Id };
			battle.Ok(battle.Run(attack));

			// A second attack in the same turn is refused.
			Assert.False(battle.Run(attack).IsSuccessful);
			// UnlimitedAttack on the shooter grants one more attack, not endless ones, as the
			// refusal after it shows.
			battle.Ok(battle.Run(new UseTargetedAbilityCommand { StuffOrPlaycardId = ally.Id, AbilityTemplateId = "UnlimitedAttack", TargetStuffOrPlaycardId = shooter.Id }));
			Assert.True(battle.Run(attack).IsSuccessful);
			// The attack's cooldown ends with the turn.
			Assert.False(battle.Run(attack).IsSuccessful);
			battle.Ok(battle.Run(new EndTurnCommand { Team = Us }));
			// Ending the turn brings the RangedAttack cooldown back to 0.
			Assert.Equal(0, shooter.GetAbility("RangedAttack").Cooldown);
		}

		/// <summary>
		/// A started battle on Arena: our shooter at (0, 0) with the extra abilities, a foe at (0, 3)
		/// and a bystander of the foe's team at (7, 5).
		/// </summary>
		private static (Battle, BattleEntity, BattleEntity, BattleEntity) Setup(params string[] abilities)
		{
			var battle = Battle.Create();
			var command = battle.SpawnCommand(Us, 0, 0);
			// Appends the extra abilities to the spawn's defaults rather than replacing them.
			command.PlaycardAbilityTemplateIds = command.PlaycardAbilityTemplateIds.Concat(abilities).ToArray();
			battle.Ok(battle.Run(command));
			// Single holds because the shooter is our only unit so far.
			var shooter = battle.Tactical.Playcards.List(Us).Single();
			// Spawned at (0, 5) and moved to (0, 3) only after the game starts.
			var foe = battle.Spawn(Them, 0, 5);
			var bystander = battle.Spawn(Them, 7, 5, "Ann");
			battle.Ok(battle.Run(new StartGameCommand()));
			// Starting the game walks everyone to the team start points: put them back.
			Place(battle, shooter, 0, 0);
			Place(battle, foe, 0, 3);
			Place(battle, bystander, 7, 5);
			return (battle, shooter, foe, bystander);
		}

		private static void Place(Battle battle, BattleEntity unit, int x, int y)
		{
			// Teleports only when the unit is off its cell, so no needless command runs.
			if (unit.Position.X != x || unit.Position.Y != y)
				battle.Ok(battle.Run(new ForceMoveCommand { StuffOrPlaycardId = unit.Id, NewPosition = new Point(x, y), MovementType = MovementType.Teleport }));
		}

		private static ExecutionResult<UseTargetedAbilityCommand> Attack(Battle battle, BattleEntity shooter, BattleEntity foe, TimeSpan gameTime)
		{
			// Runs through the executor directly with the given game time, which seeds the
			// command's random so the caller's chosen time fixes the rolls.
			return battle.Executor.Execute(new UseTargetedAbilityCommand
			{
				StuffOrPlaycardId = shooter.Id, AbilityTemplateId = "RangedAttack", TargetStuffOrPlaycardId = foe.Id
			}, "attack", gameTime);
		}
	}
}

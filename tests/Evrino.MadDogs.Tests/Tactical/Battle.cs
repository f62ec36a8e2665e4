/*
 * A test harness that builds a tactical GameWorld from game data and runs commands on it through a
 * CommandExecutor. The constructor wires a WorldServiceProvider to the data, creates the world
 * with that provider, binds the world back into it, and only then builds the executor. Create runs
 * InitializeCommand, and CreateStarted spawns units and runs StartGameCommand. Each Run stamps its
 * command with a new revision string, and Ok turns a failed result into an exception so that setup
 * steps fail loudly.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Tests.Tactical
{
	/// <summary>
	/// A battle world made from the shipped data by the tactical InitializeCommand, run through the
	/// command executor.
	/// </summary>
	internal sealed class Battle
	{
		/// <summary>
		/// Backs the revision strings; it is incremented before use, so the first command gets r1,
		/// the next r2, and so on.
		/// </summary>
		private int revision;

		private Battle(GameData data)
		{
			// A null data argument falls back to ShippedGameData.Value.
			Data = data ?? ShippedGameData.Value;
			var serviceProvider = new WorldServiceProvider(Data, new ConsoleLogManager(ConsoleLogManager.Level.Error));
			World = new GameWorld(serviceProvider, new GameWorldInfo
			{
				GameWorldId = "b1", Revision = "b1", GameTime = 0,
				WorldType = GameWorld.TYPE_TACTICAL, GameDataVersion = Data.Version
			}, new EntityWorld());
			// The world is created with the provider, so it can only be bound afterwards; the
			// executor is built after the binding.
			serviceProvider.Bind(World);
			Executor = new CommandExecutor(serviceProvider);
		}

		public GameData Data { get; }
		public GameWorld World { get; }
		public CommandExecutor Executor { get; }
		public TacticalHelpers Tactical => World.Tactical;
		/// <summary>
		/// The graph is fetched again on each access rather than cached.
		/// </summary>
		public MoveGraph Graph => Tactical.Grid.GetGrid().GetMoveGraph();
		public MissionComponent Mission => Tactical.Grid.GetMission();

		/// <summary>
		/// A battle on the map with teams Neutral, 1 and 2; team 1 has the first turn; the shipped data unless given.
		/// </summary>
		public static Battle Create(string mapId = "Arena", GameData data = null)
		{
			var battle = new Battle(data);
			// Team 2 is the NPC team; Ok throws if initialization fails.
			battle.Ok(battle.Run(new InitializeCommand { MapId = mapId, WorldLevel = 1, NumberOfTeams = 2, NpcTeam = (TeamId)2, FirstTurnTeam = (TeamId)1 }));
			return battle;
		}

		/// <summary>
		/// A battle with two units a team (team 1 on the top row, team 2 on the bottom row), started.
		/// </summary>
		public static Battle CreateStarted(string mapId = "Arena")
		{
			var battle = Create(mapId);
			// Height - 1 is the bottom row; on a grid 7 tall that is y = 6.
			var bottom = battle.Graph.Height - 1;
			battle.Spawn((TeamId)1, 1, 0);
			battle.Spawn((TeamId)1, 2, 0);
			battle.Spawn((TeamId)2, 1, bottom);
			battle.Spawn((TeamId)2, 2, bottom);
			battle.Ok(battle.Run(new StartGameCommand()));
			return battle;
		}

		public ExecutionResult<T> Run<T>(T command) where T : Command
		{
			// Game time passed to the executor is always TimeSpan.Zero.
			return Executor.Execute(command, "r" + (++revision), TimeSpan.Zero);
		}

		public ExecutionResult<T> Ok<T>(ExecutionResult<T> result) where T : Command
		{
			// The result's ToString becomes the exception message.
			if (!result.IsSuccessful) throw new InvalidOperationException(result.ToString());
			return result;
		}

		public BattleEntity Spawn(TeamId team, int x, int y, string templateId = "Bob")
		{
			var template = Data.GetPlaycardTemplate(templateId);
			Ok(Run(SpawnCommand(team, x, y, templateId)));
			// The new unit is found by team, cell and template id; Single throws if none or
			// several match.
			return Tactical.Playcards.List(team).Single(p => p.Position.X == x && p.Position.Y == y && p.TemplateId == template.Id);
		}

		public SpawnPlaycardCommand SpawnCommand(TeamId team, int x, int y, string templateId = "Bob")
		{
			var template = Data.GetPlaycardTemplate(templateId);
			// Stats are copied from the template at level 1 with full hit points. A template
			// without a weapon gets a null weapon id and 0 damage, and First throws if no skin is
			// marked default.
			return new SpawnPlaycardCommand
			{
				Team = team, Position = new Point(x, y), PlaycardTemplateId = template.Id, Level = 1,
				MaxHitPoints = template.HitPoints, HitPoints = template.HitPoints, ActionPoints = template.ActionPoints,
				Speed = template.Speed, Evasion = template.Evasion, WeaponTemplateId = template.Weapon?.Id,
				WeaponDamage = template.Weapon?.DamageHitPoints ?? 0, SkinTemplateId = template.Skins.First(s => s.IsDefault).Id,
				PlaycardAbilityTemplateIds = template.Abilities.Select(a => a.Id).ToArray()
			};
		}

		public BattleEntity Unit(int id) => BattleEntity.Find(id, Tactical);

		public int ActionPoints(TeamId team) => Tactical.Teams.Get(team).GetComponent<ActivityComponent>().ActionPoints;

		public bool HasTurn(TeamId team) => Tactical.Teams.Get(team).HasTurn();

		public bool IsDefeated(TeamId team) => Tactical.Teams.Get(team).IsDefeated();
	}
}

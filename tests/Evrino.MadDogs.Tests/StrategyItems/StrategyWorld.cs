/*
 * Builds one player's strategy world over the shipped game data and runs commands on it through a
 * CommandExecutor, giving each run a fresh revision string and the current Time. Create runs
 * InitializeCommand before handing the world out, so every test starts from the new player state.
 * Run returns the result for the test to check, Ok and Grant throw on failure, and the remaining
 * members are lookups over ItemsHelper that take the first match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Commands.Strategy.Campaign;
using Evrino.MadDogs.Game.Commands.Strategy.Items;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Tests.StrategyItems
{
	/// <summary>
	/// A player's strategy world made from the shipped data by InitializeCommand, run through the
	/// command executor.
	/// </summary>
	internal sealed class StrategyWorld
	{
		/// <summary>
		/// Counter behind the revision strings; each run pre-increments it, so InitializeCommand
		/// gets r1.
		/// </summary>
		private int revision;

		private StrategyWorld()
		{
			// All worlds share the one lazily loaded GameData.
			Data = ShippedGameData.Value;
			var serviceProvider = new WorldServiceProvider(Data, new ConsoleLogManager());
			World = new GameWorld(serviceProvider, new GameWorldInfo
			{
				GameWorldId = "p1", Revision = "p1", GameTime = 0,
				WorldType = GameWorld.TYPE_STRATEGY, GameDataVersion = Data.Version
			}, new EntityWorld());
			// The provider is bound to the world only after the world is built with it, and before
			// the executor is made from it.
			serviceProvider.Bind(World);
			Executor = new CommandExecutor(serviceProvider);
		}

		public GameData Data { get; }
		public GameWorld World { get; }
		public CommandExecutor Executor { get; }
		public ItemsHelper Items => World.Strategy.Items;
		public PlayerComponent Player => World.Strategy.Player.GetPlayer();
		/// <summary>
		/// Game time passed to every command; it starts at zero, and tests move it forward to cross
		/// cooldowns and timers.
		/// </summary>
		public TimeSpan Time { get; set; }

		public static StrategyWorld Create()
		{
			var world = new StrategyWorld();
			var result = world.Run(new InitializeCommand());
			if (!result.IsSuccessful) throw new InvalidOperationException(result.Error);
			return world;
		}

		public ExecutionResult<T> Run<T>(T command) where T : Command
		{
			return Executor.Execute(command, "r" + (++revision), Time);
		}

		/// <summary>
		/// Runs a command that must succeed.
		/// </summary>
		public ExecutionResult<T> Ok<T>(T command) where T : Command
		{
			var result = Run(command);
			if (!result.IsSuccessful) throw new InvalidOperationException(typeof(T).Name + " failed: " + result.Error);
			return result;
		}

		/// <summary>
		/// Gives (or, when negative, takes) items through the server-side item transaction.
		/// </summary>
		public ExecutionResult<ItemTransactionCommand> Grant(string itemTemplateId, int quantity)
		{
			// Goes through Ok with the GameSupport origin, so taking more than is held throws
			// instead of returning a failed result.
			return Ok(new ItemTransactionCommand { ItemChanges = new Dictionary<string, int> { { itemTemplateId, quantity } }, Origin = ItemOrigin.GameSupport });
		}

		/// <summary>
		/// The first four playcards in ListPlaycards order, not sorted by squad slot.
		/// </summary>
		public List<int> SquadPlaycardIds() => Items.ListPlaycards().Select(e => Items.GetPlaycard(e).Id).Take(4).ToList();

		public int CarId() => Items.GetCar(Items.ListCars().First()).Id;

		/// <summary>
		/// Starts the campaign mission with the squad and the car, as the game server does.
		/// </summary>
		public ExecutionResult<StartCampaignMissionCommand> StartCampaignMission(string missionId)
		{
			// Uses Run rather than Ok, so a refused start comes back with its Error for the test
			// to read.
			return Run(new StartCampaignMissionCommand { CampaignMissionId = missionId, BattleRoomId = "room-" + missionId, PlaycardItemIds = SquadPlaycardIds(), CarItemId = CarId() });
		}

		public int Quantity(string itemTemplateId) => Items.GetQuantity(itemTemplateId);

		/// <summary>
		/// First throws if no playcard of the template exists.
		/// </summary>
		public int PlaycardId(string templateId) => Items.GetPlaycard(Items.ListPlaycards(templateId).First()).Id;

		public int ItemId(string templateId) => Items.GetItem(Items.List(templateId).First()).Id;
	}
}

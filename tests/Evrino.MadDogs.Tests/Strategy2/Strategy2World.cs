using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Commands.Strategy.Items;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Tests.Strategy2
{
	/// <summary>
	/// A player's strategy world made from the shipped data by InitializeCommand; commands run
	/// through the command executor at <see cref="Time" />.
	/// </summary>
	internal sealed class Strategy2World
	{
		private static readonly Lazy<GameData> ShippedData = new Lazy<GameData>(() => GameData.LoadFile(FindDataFile()));

		private int revision;

		private Strategy2World()
		{
			Data = ShippedData.Value;
			var serviceProvider = new WorldServiceProvider(Data, new ConsoleLogManager());
			World = new GameWorld(serviceProvider, new GameWorldInfo
			{
				GameWorldId = "p1", Revision = "p1", GameTime = 0,
				WorldType = GameWorld.TYPE_STRATEGY, GameDataVersion = Data.Version
			}, new EntityWorld());
			serviceProvider.Bind(World);
			Executor = new CommandExecutor(serviceProvider);
		}

		public GameData Data { get; }
		public GameWorld World { get; }
		public CommandExecutor Executor { get; }
		public TimeSpan Time { get; set; }
		public ItemsHelper Items => World.Strategy.Items;
		public PlayerComponent Player => World.Strategy.Player.GetPlayer();

		public static Strategy2World Create()
		{
			var world = new Strategy2World();
			world.Ok(new InitializeCommand());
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

		public ExecutionResult<ItemTransactionCommand> Give(string itemTemplateId, int quantity)
		{
			return Ok(new ItemTransactionCommand { ItemChanges = new Dictionary<string, int> { { itemTemplateId, quantity } }, Origin = ItemOrigin.GameSupport });
		}

		public int Quantity(string itemTemplateId) => Items.GetQuantity(itemTemplateId);

		public List<int> SquadPlaycardIds() => Items.ListPlaycards().Select(e => Items.GetPlaycard(e).Id).Take(4).ToList();

		public int CarId() => Items.GetCar(Items.ListCars().First()).Id;

		/// <summary>
		/// Starts a battle on the map, as the (server-side) start commands do.
		/// </summary>
		public void StartBattle(string mapId)
		{
			World.World.CreateBattle(mapId, "room-" + mapId, new List<int>(), 0, new List<int>(), Time.Ticks);
		}

		// Searched above this source file (the tree the tests were built from), then above the test binaries.
		private static string FindDataFile([CallerFilePath] string sourceFile = "")
		{
			foreach (var start in new[] { Path.GetDirectoryName(sourceFile), AppContext.BaseDirectory })
			{
				for (var directory = string.IsNullOrEmpty(start) ? null : new DirectoryInfo(start); directory != null; directory = directory.Parent)
				{
					var path = Path.Combine(directory.FullName, "002_EvrinoMadDogs", "data", "gamedata.json");
					if (File.Exists(path)) return path;
				}
			}
			throw new FileNotFoundException("gamedata.json not found above " + sourceFile + " nor above " + AppContext.BaseDirectory);
		}
	}
}

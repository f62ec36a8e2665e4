/*
 * Holds one game world's identity, time, entity world and helpers. The constructor copies id, data
 * version, revision, world type and time from a GameWorldInfo, and creates the helper set that
 * matches the world type. OnCommandExecuted has the shape of an event handler; for each executed
 * command it moves Revision on, and after a migration it also updates GameDataVersion.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game
{
	public sealed class GameWorld
	{
		public const string TYPE_STRATEGY = "Strategy";

		public const string TYPE_TACTICAL = "Tactical";

		private readonly IServiceProvider serviceProvider;

		private readonly StrategyHelpers strategyHelpers;

		private readonly TacticalHelpers tacticalHelpers;

		public string Id { get; }

		public Version GameDataVersion { get; private set; }

		public string Revision { get; private set; }

		public string WorldType { get; }

		public EntityWorld World { get; private set; }

		/// <summary>
		/// Only one of the two helper sets is created, chosen by WorldType; asking for the other
		/// throws InvalidOperationException.
		/// </summary>
		public StrategyHelpers Strategy
		{
			get
			{
				if (strategyHelpers == null)
				{
					throw new InvalidOperationException("Strategy helper is called while world type is " + WorldType + ".");
				}
				return strategyHelpers;
			}
		}

		public TacticalHelpers Tactical
		{
			get
			{
				if (tacticalHelpers == null)
				{
					throw new InvalidOperationException("Tactical helper is called while world type is " + WorldType + ".");
				}
				return tacticalHelpers;
			}
		}

		public GameTime Time { get; }

		/// <summary>
		/// Extra per-world data that GameWorldInfo does not copy.
		/// </summary>
		public IDictionary<string, object> NonSerializableProperties { get; set; }

		public GameWorld(IServiceProvider serviceProvider, GameWorldInfo setup, EntityWorld world)
		{
			if (serviceProvider == null)
			{
				throw new ArgumentNullException("serviceProvider");
			}
			if (setup == null)
			{
				throw new ArgumentNullException("setup");
			}
			if (world == null)
			{
				throw new ArgumentNullException("world");
			}
			this.serviceProvider = serviceProvider;
			Id = setup.GameWorldId;
			World = world;
			GameDataVersion = setup.GameDataVersion;
			Revision = setup.Revision;
			NonSerializableProperties = new Dictionary<string, object>();
			WorldType = setup.WorldType;
			// Only "Strategy" and "Tactical" are accepted, matched case-sensitively; anything
			// else, null included, throws ArgumentException.
			switch (setup.WorldType)
			{
				case TYPE_STRATEGY:
					strategyHelpers = new StrategyHelpers(serviceProvider);
					break;
				case TYPE_TACTICAL:
					tacticalHelpers = new TacticalHelpers(serviceProvider);
					break;
				default:
					throw new ArgumentException("Invalid world type '" + setup.WorldType + "'.");
			}
			// Game time is stored as ticks in GameWorldInfo and is rebuilt here.
			Time = new GameTime(TimeSpan.FromTicks(setup.GameTime));
		}

		public void OnCommandExecuted(object sender, CommandExecutedArgs e)
		{
			// Only a migration changes the data version, which is read from the GameData that the
			// context resolves.
			if (e.Command is MigrateToNewVersionCommand)
			{
				GameDataVersion = e.Context.Resolve<GameData>().Version;
			}
			// Every executed command moves Revision to the context's ToRevision.
			Revision = e.Context.ToRevision;
		}

		public override string ToString()
		{
			return $"GameWorld, id: {Id}, rev: {Revision}, time: {Time.Span}, v: {GameDataVersion}";
		}
	}
}

/*
 * Checks that the command executor applies a command all or nothing. NewBattle builds a service
 * provider over the game data and a tactical world at revision "b1". It then binds the world back
 * to the provider and wraps the provider in an executor. Execute takes a command, the revision it
 * expects, the revision to move to and a time span. A refused or throwing command leaves the
 * revision, time and entities as they were. A successful one moves the revision and time and
 * returns its events.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;
using Xunit;

namespace Evrino.MadDogs.Tests.World
{
    public class CommandExecutionTests
    {
        internal static GameData SmallData()
        {
            // A 3x2 map of clear cells, with no stuff to spawn.
            var location = new Location("loc", Convert.ToBase64String(new byte[6]), 3, 2, null, null);
            // The map refers to its location by the location document's id.
            var map = new Map("m1", new DocumentReference<Location> { Id = "loc" });
            // Version 1.0 becomes data.Version, which NewBattle copies into the world's
            // GameDataVersion.
            return new GameData(new Document[] { location, map }, new Version(1, 0));
        }

        internal static (GameWorld, CommandExecutor) NewBattle(GameData data)
        {
            var provider = new WorldServiceProvider(data, new ConsoleLogManager(ConsoleLogManager.Level.Error));
            var world = new GameWorld(provider, new GameWorldInfo { GameWorldId = "b1", Revision = "b1", WorldType = GameWorld.TYPE_TACTICAL, GameDataVersion = data.Version }, new EntityWorld());
            // Binding comes after the world is built from the provider; from then on the provider
            // resolves GameWorld to this world.
            provider.Bind(world);
            return (world, new CommandExecutor(provider));
        }

        [Fact]
        public void FailedConditionRefusesAndLeavesTheWorld()
        {
            var (world, executor) = NewBattle(SmallData());

            // "b1" is the revision the command expects, "b1.1" the revision it moves to, and five
            // seconds its time span.
            var result = executor.Execute(new InitializeCommand { MapId = "unknown", WorldLevel = 1, NumberOfTeams = 2 }, "b1", "b1.1", TimeSpan.FromSeconds(5));

            Assert.False(result.IsSuccessful);
            // The failed check is named by its method, and the error text carries that name with
            // its argument.
            Assert.Equal("MapIsExists", result.FailedChecks.Single().CheckMethod.Name);
            Assert.Contains("MapIsExists(unknown)", result.Error);
            Assert.Empty(result.Events);
            Assert.Equal("b1", world.Revision);
            Assert.Equal(TimeSpan.Zero, world.Time.Span);
            Assert.Empty(world.World.EntityManager.ActiveEntities);
        }

        [Fact]
        public void ThrowingCommandPutsTheTimeBack()
        {
            var player = StrategyItems.StrategyWorld.Create();
            player.Time = TimeSpan.FromHours(1);

            Assert.Throws<InvalidOperationException>(() => player.Run(new Game.Commands.Strategy.InitializeCommand()));
            // The hour set before the run does not survive the exception; the world's time reads
            // zero.
            Assert.Equal(TimeSpan.Zero, player.World.Time.Span);
        }

        [Fact]
        public void SuccessMovesTheRevisionAndReturnsTheEvents()
        {
            var (world, executor) = NewBattle(SmallData());

            var result = executor.Execute(new InitializeCommand { MapId = "m1", WorldLevel = 1, NumberOfTeams = 2, NpcTeam = (TeamId)2, FirstTurnTeam = (TeamId)1 }, "b1", "b1.1", TimeSpan.FromSeconds(5));

            Assert.True(result.IsSuccessful, result.Error);
            Assert.Equal("b1.1", world.Revision);
            // The world's time is now the five seconds passed with the command.
            Assert.Equal(TimeSpan.FromSeconds(5), world.Time.Span);
            // Teams Neutral, 1 and 2, in order.
            Assert.Equal(new[] { TeamId.Neutral, (TeamId)1, (TeamId)2 }, result.Events.OfType<TeamIsCreatedEvent>().Select(e => e.Team));
            Assert.NotNull(world.World.TagManager.GetEntity(EntityWorldUtils.Tags.GRID));
            // Three team entities, the neutral one included.
            Assert.Equal(3, world.World.GroupManager.GetEntities(EntityWorldUtils.Groups.TEAM).Count);

            // The old revision is gone: the same command again is refused.
            Assert.False(executor.Execute(new InitializeCommand { MapId = "m1", WorldLevel = 1, NumberOfTeams = 2 }, "b1", "b1.2", TimeSpan.Zero).IsSuccessful);
        }
    }
}

/*
 * Round-trips worlds through JSON and compares their fields before and after. RoundTrip wraps the
 * world in SerializableGameWorld, serializes it and rebuilds it on a new WorldServiceProvider over
 * the same game data. It then binds the loaded world, in the same order NewBattle uses for a new
 * world. The battle test loads an initialized small battle. The strategy test loads a created
 * strategy world to which a promo id was added.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Tactical;
using MissionComponent = Evrino.MadDogs.Game.Components.Tactical.MissionComponent;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Tests.StrategyItems;
using Xunit;

namespace Evrino.MadDogs.Tests.World
{
    public class SaveLoadTests
    {
        // Saves the world as JSON and loads it back on a provider of its own.
        internal static (GameWorld, WorldServiceProvider) RoundTrip(GameWorld world, GameData data)
        {
            var json = GameWorldSerializer.Serialize(new SerializableGameWorld(world));
            var provider = new WorldServiceProvider(data, new ConsoleLogManager(ConsoleLogManager.Level.Error));
            var loaded = GameWorldSerializer.Deserialize<SerializableGameWorld>(json).ToGameWorld(provider);
            provider.Bind(loaded);
            return (loaded, provider);
        }

        [Fact]
        public void BattleWorldRoundTrip()
        {
            var data = CommandExecutionTests.SmallData();
            var (world, executor) = CommandExecutionTests.NewBattle(data);
            // World level 3 is read back below from the loaded grid's mission component.
            executor.Execute(new InitializeCommand { MapId = "m1", WorldLevel = 3, NumberOfTeams = 2, NpcTeam = (TeamId)2, FirstTurnTeam = (TeamId)1 }, "b1", "b1.1", TimeSpan.FromSeconds(5));

            var (loaded, provider) = RoundTrip(world, data);

            Assert.Equal("b1.1", loaded.Revision);
            Assert.Equal(TimeSpan.FromSeconds(5), loaded.Time.Span);
            Assert.Equal(world.GameDataVersion, loaded.GameDataVersion);
            var grid = loaded.World.TagManager.GetEntity(EntityWorldUtils.Tags.GRID);
            Assert.Equal(3, grid.GetComponent<MissionComponent>().WorldLevel);
            Assert.Equal((TeamId)1, grid.GetComponent<MissionComponent>().RoundEndingTeam);
            // The loaded grid keeps a cell array of length 3.
            Assert.Equal(3, grid.GetComponent<GridComponent>().Cells.Length);
            // Team ids must match in the same group order.
            Assert.Equal(world.World.GroupManager.GetEntities(EntityWorldUtils.Groups.TEAM).Select(e => e.GetComponent<TeamComponent>().Id),
                         loaded.World.GroupManager.GetEntities(EntityWorldUtils.Groups.TEAM).Select(e => e.GetComponent<TeamComponent>().Id));
            // The loaded world runs commands from its revision on.
            Assert.Same(loaded, provider.Resolve<GameWorld>());
        }

        [Fact]
        public void StrategyWorldRoundTripKeepsThePlayerAndItems()
        {
            var world = StrategyWorld.Create().World;
            // The id is added in mixed case as Promo.
            world.World.TagManager.GetEntity(EntityWorldUtils.Tags.PLAYER).GetComponent<PlayerComponent>().CrossPromoIds.Add("Promo");

            var (loaded, _) = RoundTrip(world, world.Strategy.Resolve<GameData>());

            var player = loaded.World.TagManager.GetEntity(EntityWorldUtils.Tags.PLAYER).GetComponent<PlayerComponent>();
            // After the round trip the id reads PROMO, upper case.
            Assert.Contains("PROMO", player.CrossPromoIds);
            // Items are compared as template:quantity strings, in list order.
            Assert.Equal(world.Strategy.Items.List().Select(e => e.GetComponent<ItemComponent>().TemplateId + ":" + e.GetComponent<ItemComponent>().Quantity),
                         loaded.Strategy.Items.List().Select(e => e.GetComponent<ItemComponent>().TemplateId + ":" + e.GetComponent<ItemComponent>().Quantity));
            // Playcards are compared by count only.
            Assert.Equal(world.Strategy.Items.ListPlaycards().Count(), loaded.Strategy.Items.ListPlaycards().Count());
        }
    }
}

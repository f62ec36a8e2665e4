/*
 * Sets up a fresh tactical game from a map template and must be the first user command applied to
 * the world. GetCondition throws on a missing map id or a non-positive team count or world level,
 * then asks that the map exists. Commit creates the mission, then the team entities, then neutral
 * stuff items, in that order. Stuff placement draws roll templates from a bag and spreads the
 * items across the map's stuff spawn zones. It skips any point the move graph reports as not
 * clear.
 */
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    public sealed class InitializeCommand : ServerSideCommand
    {
        public string MapId { get; set; } = null;

        public int WorldLevel { get; set; } = 0;

        public int NumberOfTeams { get; set; } = 0;

        public TeamId NpcTeam { get; set; }

        public TeamId FirstTurnTeam { get; set; }

        public override RequirementsBlock GetCondition()
        {
            if (this.MapId == null)
                throw new InvalidOperationException("MapId parameter is not set.");

            if (this.NumberOfTeams <= 0)
                throw new InvalidOperationException($"{nameof(this.NumberOfTeams)} parameter has invalid value {this.NumberOfTeams}.");

            if (this.WorldLevel <= 0)
                throw new InvalidOperationException($"{nameof(this.WorldLevel)} parameter has invalid value {this.WorldLevel}.");

            var builder = new RequirementsBlock();

            builder.Add(TacticalCommand.Check.MapIsExists, this.MapId);

            return builder;
        }

        protected override void Commit(ExecutionContext context)
        {
            var world = context.GameWorld;
            var random = context.Random;

            // A revision not ending with the world id makes Commit throw before anything is
            // created, so a second Initialize cannot rebuild an existing world.
            if (!world.Revision.EndsWith(world.Id, StringComparison.Ordinal))
                throw new InvalidOperationException("Initialize should be called as first user command.");

            var template = context.GameData.GetMap(this.MapId);

            // One Mission per game
            EntityWorldUtils.CreateMission(world.World, template, this.FirstTurnTeam, this.WorldLevel);

            // Create Team entities
            this.CreateTeams(template, context);

            // Create Stuff Entities
            this.SpawnStuff(template, random, context);
        }

        private void CreateTeams(Map map, ExecutionContext context)
        {
            if (map == null)
                throw new ArgumentNullException(nameof(map));

            if (context == null)
                throw new ArgumentNullException(nameof(context));

            // The loop starts at Neutral and runs while the numeric id is at most NumberOfTeams,
            // so Neutral is created along with every team up to that number.
            for (var teamId = TeamId.Neutral; (int)teamId <= this.NumberOfTeams; ++teamId)
            {
                // The last argument is true for both the NPC team and Neutral, false for all other
                // teams.
                var entity = EntityWorldUtils.CreateTeam(context.GameWorld.World, teamId, false, teamId == this.NpcTeam || teamId == TeamId.Neutral);

                // The event reports whether the created team entity carries an EnabledComponent.
                context.Events.Add(new TeamIsCreatedEvent(teamId, entity.HasComponent<EnabledComponent>()));
            }
        }

        private void SpawnStuff(Map map, GameRandom random, ExecutionContext context)
        {
            if (map == null)
                throw new ArgumentNullException(nameof(map));

            if (random == null)
                throw new ArgumentNullException(nameof(random));

            if (context == null)
                throw new ArgumentNullException(nameof(context));

            var data = context.GameData;
            int stuffCount = 0;
            ReadOnlyList<StuffRollTemplate> stuff = null;

            // A campaign mission with the map's id takes priority over a multiplayer map with the
            // same id. If neither exists, no stuff is spawned at all.
            if (data.HasCampaignMission(map.Id))
            {
                var mission = data.GetCampaignMission(map.Id);
                stuffCount = mission.MaxStuffItems;
                stuff = mission.Stuff;
            }
            else if (data.HasMultiplayerMap(map.Id))
            {
                var multiplayerMap = data.GetMultiplayerMap(map.Id);
                stuffCount = multiplayerMap.MaxStuffItems;
                stuff = multiplayerMap.Stuff;
            }
            else
                return;

            // A zero or negative item limit leaves the map without stuff.
            if (stuffCount <= 0)
                return;

            // collect available spawn points
            var spawnPoints = new List<List<Point>>();

            // Each StuffSpawnPoint zone becomes its own candidate list, built by the zone's
            // generator around the zone centre and facing its direction. Other zone kinds are
            // ignored.
            foreach (var zone in map.Location.Zones)
            {
                if (zone.Kind != LocationZoneKind.StuffSpawnPoint)
                    continue;

                var pointList = new List<Point>();
                var origin = new Point(zone.CenterX, zone.CenterY);

                pointList.AddRange(zone.ZoneGenerator.Invoke(ZoneConstructor.Default)(origin, zone.Direction)); // centered and oriented
                spawnPoints.Add(pointList);
            }

            var moveGraph = context.Resolve<MoveGraph>();
            var stuffOptions = new MagicBag<StuffRollTemplate>(20, 1.0);

            // Every roll template goes into the bag with its RollChance; the main loop stops once
            // the bag's Count reaches zero.
            foreach (var template in stuff)
                stuffOptions.Add(template, template.RollChance);

            int resultCount = stuffCount;
            // A random starting zone is chosen, and index is raised after each placed item, so
            // spawns rotate through zones. With three zones and a start of 1, items go to zones 1,
            // 2, 0, 1 and so on.
            int index = random.Next(0, spawnPoints.Count);

            // Placement ends when the limit is reached, the bag is empty, or every candidate point
            // has been used up.
            while (resultCount > 0 && stuffOptions.Count > 0 && spawnPoints.Count > 0)
            {
                var template = stuffOptions.Pull(random);

                // One pulled template yields up to its Quantity items, still bounded by the
                // remaining limit.
                for (int quantity = 0; quantity < template.Quantity && resultCount > 0 && spawnPoints.Count > 0; quantity++)
                {
                    var availableMapPoint = default(Point);

                    // find free spawn point
                    do
                    {
                        // Each draw removes the point from its list whether or not it is usable,
                        // so no point is tried twice. An emptied list is dropped, which shifts
                        // which zone later index values map to.
                        var pointList = spawnPoints[index % spawnPoints.Count];
                        var nextIndex = random.Next(0, pointList.Count);

                        availableMapPoint = pointList[nextIndex];
                        pointList.RemoveAt(nextIndex);

                        if (pointList.Count == 0)
                            spawnPoints.RemoveAt(index % spawnPoints.Count);

                        // point is available
                        if (moveGraph.IsClear(availableMapPoint) && availableMapPoint != default(Point))
                            break;

                        availableMapPoint = default(Point);

                    } while (spawnPoints.Count > 0);

                    // one spawn fails -> another fails too.
                    if (availableMapPoint == default(Point))
                        break;

                    // Stuff is created for the neutral team at the command's world level.
                    TacticalCommand.Common.CreateStuff(template.Stuff, this.WorldLevel, availableMapPoint, TeamId.Neutral, context);

                    resultCount--;
                    index++;
                }
            }
        }

        public override string ToString()
        {
            return $"{RemoveCommandSuffix(this.GetType().Name)}, Mission Template Id: {this.MapId}, " +
                   $"Number of Teams: {this.NumberOfTeams}, " +
                   $"First Turn Team: {this.FirstTurnTeam}.";
        }
    }
}

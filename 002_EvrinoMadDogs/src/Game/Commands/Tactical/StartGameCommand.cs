/*
 * Sets up turn 1 of a tactical mission. Every playcard and stuff entity gets the round-1 trigger
 * and a one-turn speed multiplier, and team playcards walk to their team's starting point in
 * random order. The turn order is then fixed with the mission's RoundEndingTeam first. That team's
 * playcards and team entity are enabled, its units begin turn 1, and it receives 4 action points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

using GridHelper = Evrino.MadDogs.Game.Helpers.Tactical.GridHelper;
using MoveGraph = Evrino.MadDogs.Game.Components.Tactical.MoveGraph;


namespace Evrino.MadDogs.Game.Commands.Tactical
{
    public class StartGameCommand : ServerSideCommand
    {
        public override RequirementsBlock GetCondition()
        {
            RequirementsBlock result = new RequirementsBlock();
            result.Add(TacticalCommand.Check.GameIsNotStarted, OnCheckFailure.Continue);            
            result.Add(TacticalCommand.Check.PlaycardsAreSpawned, OnCheckFailure.Continue);
            return result;
        }

        protected override void Commit(ExecutionContext context)
        {
            GridHelper grid = context.Resolve<GridHelper>();
            MoveGraph graph = context.Resolve<MoveGraph>();
            GameRandom random = context.Random;
            MissionComponent mission = grid.GetMission();
            PlaycardsHelper playcardsHelper = context.Resolve<PlaycardsHelper>();            
            StuffHelper stuffHelper = context.Resolve<StuffHelper>();            
            TeamsHelper teamsHelper = context.Resolve<TeamsHelper>();            
            List<BattleEntity> playcards = playcardsHelper.List().Concat(stuffHelper.List()).ToList();
            // Sorting by id fixes the order in which triggers and effects are applied and entities
            // are added to the bag.
            playcards.Sort(BattleEntity.OrderById);

            mission.Round = 1;
            mission.Turn = 1;
                        
            List<BattleEntity> orderByTeamList = new List<BattleEntity>();

            MagicBag<BattleEntity> standOverwatchZoneOrder =
                new MagicBag<BattleEntity>(20, 1);

            foreach (BattleEntity playcard in playcards)
            {
                TacticalCommand.Common.Trigger(playcard, GameParameters.EntityEvents.NewBeginingOfRoundEvent(1), context);                
                // Each entity gets a speed effect, multiplied by FirstTurnSpeedMultiplier, that
                // lasts one EndOfTurn unit.
                TacticalCommand.Effects.AddEffect(playcard, new Effect {
                    Source = Identity.World,
                    Attribute = GameParameters.EffectAttribute.Speed,
                    DurationUnits = GameParameters.EntityEvent.EndOfTurn,
                    Duration = 1,
                    ApplicationTime = GameParameters.EffectApplicationTime.Instant,
                    ApplicationMethod = GameParameters.EffectApplicationMethod.Multiplication,
                    Value = context.GameData.BattleSettings.FirstTurnSpeedMultiplier
                }, context);

                // Stand playcards in overwatch zone (exclude neutral stuff)
                if (playcard.Playcard != null && playcard.Team != null && playcard.Team.Id != TeamId.Neutral)
                {
                    standOverwatchZoneOrder.Add(playcard);                    
                }

                // Neutral-team playcards are not walked but are still placed in the turn order.
                if (playcard.Playcard != null && playcard.Team != null) orderByTeamList.Add(playcard);
            }

            // Units are drawn from the bag with the mission's random source, and a null route
            // leaves the unit where it stands. ResetTurnDistance is called afterwards so the setup
            // walk is cleared from the unit's turn distance.
            while (!standOverwatchZoneOrder.IsEmpty)
            {
                BattleEntity playcardToWalk = standOverwatchZoneOrder.Pull(random);
                Point startPoint = grid.GetStartingPoint(playcardToWalk.Team.Id);

                List<Point> route = graph.GetMovementRoute(playcardToWalk.Position, startPoint);
                if (route != null)
                    TacticalCommand.Common.Walk(playcardToWalk, Identity.World, route, context);                

                playcardToWalk.Movement?.ResetTurnDistance();
            }

            // OrderBy is stable, so after the team sort it only moves RoundEndingTeam's units to
            // the front. With teams A and B and B as RoundEndingTeam, the order is B's units then
            // A's, each group keeping its team-sorted order.
            orderByTeamList.Sort(BattleEntity.OrderByTeam);            
            mission.PlaycardsTurnOrder = orderByTeamList
                .OrderBy(p => p.Team.Id == mission.RoundEndingTeam ? -1 : 1).Select(s => s.Id)
                .ToList();
            
            foreach (BattleEntity playcard in orderByTeamList)
            {
                if (playcard.Team == mission.RoundEndingTeam)
                {                    
                    TacticalCommand.Common.Trigger(playcard, GameParameters.EntityEvents.NewBeginingOfTurnEvent(1), context);
                    playcard.Entity.AddComponent(new EnabledComponent());
                    playcard.Entity.Refresh();

                    playcard.Movement?.ResetTurnDistance();

                    Artemis.Entity e = teamsHelper.Get(playcard.Team.Id);
                    e.AddComponent(new EnabledComponent());
                    e.Refresh();
                }
            }

            // Only RoundEndingTeam receives points here; other teams receive theirs when an end of
            // turn hands play to them.
            TacticalCommand.Teams.ModifyActionPoints(mission.RoundEndingTeam, 4, context, Identity.World, null);
        }

        public override string ToString()
        {
            return RemoveCommandSuffix(GetType().Name) + ".";
        }
    }
}

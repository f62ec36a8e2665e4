/*
 * Ends the given team's turn and hands play to another team in a tactical mission. Commit makes
 * two passes over the turn-order entries: it closes the turn for the ending team's units, then
 * opens the next turn for units of other teams, and premium cars get a separate pass. It then
 * disables every team, turns the ending team's leftover action points into a reported bonus, and
 * grants the next team its maximum points. Finally it applies pending effects, advances the turn
 * (and the round every second turn) and records an EndOfTurnEvent.
 */
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using GameHelpers = Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    public class EndTurnCommand : TacticalCommand
    {
        public TeamId Team { get; set; }

        public override RequirementsBlock GetCondition()
        {
            RequirementsBlock result = new RequirementsBlock();
            result.Add(Check.GameIsStarted, OnCheckFailure.Continue);
            result.Add(Check.TeamIsExists, Team, OnCheckFailure.Stop);            
            result.Add(Check.TeamHasTurn, Team, OnCheckFailure.Continue);
            return result;
        }

        protected override void Commit(ExecutionContext context)
        {
            GameHelpers.TeamsHelper teamsHelper = context.Resolve<GameHelpers.TeamsHelper>();
            GameHelpers.PlaycardsHelper playcardsHelper = context.GameWorld.Tactical.Playcards;
            GameHelpers.StuffHelper stuffHelper = context.GameWorld.Tactical.Stuff;
            MissionComponent mission = context.GameWorld.Tactical.Grid.GetMission();
            // Playcards and stuff are merged. The filter keeps only entities listed in
            // PlaycardsTurnOrder, but it leaves them in the merged list's order, and that order
            // decides which unit is reported first below.
            List<GameHelpers.BattleEntity> playcards = playcardsHelper.List().Union(stuffHelper.List()).ToList();
            List<GameHelpers.BattleEntity> sortedPlaycards = playcards.Where(e => mission.PlaycardsTurnOrder.Contains(e.Id)).ToList();

            GameHelpers.PremiumCarHelper premiumCarHelper = context.GameWorld.Tactical.PremiumCarHelper;

            // Both values are set from the first of the ending team's entries. A zero id means no
            // such entry was found, and a null team skips the action-point transfer below.
            Artemis.Entity currentTeam = null;
            int rounderEndingPlaycardId = 0;
            foreach (GameHelpers.BattleEntity playcard in sortedPlaycards)
            {
                if (playcard.Team.Id != this.Team)
                    continue;

                if (currentTeam == null)
                    currentTeam = teamsHelper.Get(playcard.Team.Id);

                if (rounderEndingPlaycardId == 0)
                    rounderEndingPlaycardId = playcard.Id;

                OnEndOfTurn(playcard, mission.Turn, context);
            }

            // The next team is whichever other team owns the first entry not belonging to the
            // ending team; later entries of any other team are also started, not only that team's.
            Artemis.Entity nextTeam = null;
            int roundStartingPlaycardId = 0;
            foreach (GameHelpers.BattleEntity playcard in sortedPlaycards)
            {
                if (playcard.Team.Id == this.Team)
                    continue;

                if (nextTeam == null)
                    nextTeam = teamsHelper.Get(playcard.Team.Id);

                // The defeat test reads nextTeam rather than each unit's own team, so if that team
                // is defeated every remaining other-team entry is skipped.
                if (nextTeam != null && GameHelpers.TeamsFilter.IsDefeated(nextTeam))
                    continue; // Skipping defeated team

                if (playcard.IsDead)
                    continue; // Skipping dead unit

                // Hidden units still begin their turn; they are only kept from being reported as
                // the unit that starts the round.
                OnBeginningOfTurn(playcard, mission.Turn + 1, context);
                if (playcard.IsHidden)
                    continue; // Skipping hidden unit

                if (roundStartingPlaycardId == 0)
                    roundStartingPlaycardId = playcard.Id;
            }


            // Premium cars come from their own helper and are closed or opened here by team; cars
            // without a team are left untouched.
            foreach (GameHelpers.BattleEntity playcard in premiumCarHelper.List())
            {
                if (playcard.Team == null)
                    continue; // Skipping free roaming cars

                if (playcard.Team.Id == this.Team)
                {
                    OnEndOfTurn(playcard, mission.Turn, context);
                }
                else
                {
                    Artemis.Entity team = teamsHelper.Get(playcard.Team.Id);
                    if (team != null && GameHelpers.TeamsFilter.IsDefeated(team))
                        continue; // Skipping defeated team

                    OnBeginningOfTurn(playcard, mission.Turn + 1, context);
                }
            }

            // Every team loses EnabledComponent first, so nextTeam, re-enabled below, ends up the
            // only enabled team.
            foreach (Artemis.Entity team in teamsHelper.List())
            {
                team.RemoveComponent<EnabledComponent>();
                team.Refresh();
            }

            TeamId activeTeamId = TeamId.Neutral;
            int nextTurnPlaycardsApRewardBonus = 0;
            // The ending team's unspent points become the reported bonus and are then removed:
            // with 3 points left the bonus is 3 and the team is changed by -3, leaving 0.
            if (currentTeam != null)
            {
                TeamComponent activeTeam = teamsHelper.GetTeam(currentTeam);
                ActivityComponent activeTeamActivity = currentTeam.GetComponent<ActivityComponent>();
                nextTurnPlaycardsApRewardBonus = activeTeamActivity.ActionPoints;
                
                TacticalCommand.Teams.ModifyActionPoints(activeTeam.Id, -activeTeamActivity.ActionPoints, context, Identity.World, null);
                activeTeamId = activeTeam.Id;
            }

            TeamId nextTeamId = TeamId.Neutral;
            if (nextTeam != null)
            {
                TeamComponent activeTeam = teamsHelper.GetTeam(nextTeam);
                ActivityComponent activeTeamActivity = nextTeam.GetComponent<ActivityComponent>();
                // MaxActionPoints is added to whatever the next team already holds; the total is
                // not set to it.
                TacticalCommand.Teams.ModifyActionPoints(activeTeam.Id, activeTeamActivity.MaxActionPoints, context, Identity.World, null);

                nextTeam.AddComponent(new EnabledComponent());
                nextTeam.Refresh();

                nextTeamId = activeTeam.Id;
            }

            // Parity is read before Turn is incremented, so ending turn 2 moves round 1 to 2 and
            // the new turn is 3, while ending turn 3 leaves the round at 2. This loop covers all
            // playcards and stuff, not only the filtered list.
            bool everyTwoTurns = mission.Turn % 2 == 0;
            foreach (GameHelpers.BattleEntity playcard in playcards)
            {
                if (everyTwoTurns)
                    TacticalCommand.Common.Trigger(playcard, GameParameters.EntityEvents.NewBeginingOfRoundEvent(mission.Round + 1), context);

                TacticalCommand.Effects.ApplyPendingEffects(playcard, context);
            }

            mission.Turn += 1;
            if (everyTwoTurns)
                mission.Round += 1;

            // The event carries the turn and round after they were advanced.
            context.Events.Add(new EndOfTurnEvent(rounderEndingPlaycardId, activeTeamId, roundStartingPlaycardId, nextTeamId, nextTurnPlaycardsApRewardBonus, mission.Turn, mission.Round));
        }

        /// <summary>
        /// Enables the unit, calls StopOverwatch and ResetTurnDistance, then fires the turn-start
        /// trigger with the new turn number.
        /// </summary>
        private static void OnBeginningOfTurn(GameHelpers.BattleEntity playcard, int turnId, ExecutionContext context)
        {
            if (playcard == null)
                throw new System.ArgumentNullException(nameof(playcard));
            if (context == null)
                throw new System.ArgumentNullException(nameof(context));

            playcard.Entity.AddComponent(new EnabledComponent());
            playcard.Entity.Refresh();

            TacticalCommand.Common.StopOverwatch(playcard, null, context);
            playcard.Movement?.ResetTurnDistance();

            TacticalCommand.Common.Trigger(playcard, GameParameters.EntityEvents.NewBeginingOfTurnEvent(turnId), context);            
        }

        /// <summary>
        /// Disables the unit and lowers each ability cooldown by one, clamped at zero (2 becomes 1,
        /// 0 stays 0), before firing the end-of-turn trigger.
        /// </summary>
        private static void OnEndOfTurn(GameHelpers.BattleEntity playcard, int turn, ExecutionContext context)
        {
            playcard.Entity.RemoveComponent<EnabledComponent>();
            playcard.Entity.Refresh();

            foreach (Ability tempAbility in playcard.Abilities)
            {
                tempAbility.Cooldown = System.Math.Max(0, tempAbility.Cooldown - 1);
            }

            TacticalCommand.Common.Trigger(playcard, GameParameters.EntityEvents.NewEndOfTurnEvent(turn), context);            
        }

        public override string ToString()
        {
            return string.Format("{0}, Team: {1}.", RemoveCommandSuffix(GetType().Name), Team);
        }
    }
}

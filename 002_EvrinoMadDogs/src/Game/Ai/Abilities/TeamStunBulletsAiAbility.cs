/*
 * Decides whether to cast a team-wide self ability. The ability is skipped at random 40% of the
 * time, and it needs at least one of its targets to belong to the own team. While the mission
 * round is below 2, only the base CanUse check remains. Later rounds also require two or more of
 * those allies to already have targets.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class TeamStunBulletsAiAbility : SelfAiAbility
    {
        public TeamStunBulletsAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            if (environment.Random.NextDouble() < 0.4)
                return null;

            // Maps the targets to their team entries, whose CurrentTargets are read below.
            var targets = PlaycardsHelper
                .GetAbilityTargets(Owner, Ability)
                .Where(t => environment.MyTeam.ContainsKey(t))
                .Select(t => environment.MyTeam[t])
                .ToList();

            if (!targets.Any())
                return null;

            var isFirstRound = environment.ServiceProvider.Resolve<GridHelper>().GetMission().Round < 2;
            if (isFirstRound)
            {
                return base.GetUseCommand(environment);
            } 
            else
            {
                var countTargetWithTargets = targets.Count(t => t.CurrentTargets.Any());
                return countTargetWithTargets < 2 ? null : base.GetUseCommand(environment);
            }
        }
    }
}

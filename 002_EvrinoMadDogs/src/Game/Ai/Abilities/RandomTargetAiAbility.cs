/*
 * Uses the ability on an accepted target chosen uniformly at random, or returns null when the
 * ability accepts no target.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using static Evrino.MadDogs.Game.Ai.Helpers.AbilityHelper;
using static Evrino.MadDogs.Game.Helpers.Tactical.PlaycardsHelper;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class RandomTargetAiAbility : AiAbilityWrapper
  {
    public RandomTargetAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      var acceptTargets = PlaycardsHelper.GetAbilityTargets(Owner, Ability);
      if (!acceptTargets.Any())
      {
        return null;
      }

      // Next's upper bound is exclusive, so the index stays within 0 to Count minus 1. With a
      // single target the call to Random.Next is skipped.
      var target = acceptTargets.Count == 1 ? acceptTargets[0] : acceptTargets[environment.Random.Next(0, acceptTargets.Count)];
      return GetUseCommand(target);
    }
  }
}

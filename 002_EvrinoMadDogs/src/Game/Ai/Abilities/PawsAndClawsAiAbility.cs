/*
 * Uses the ability on one enemy that the ability accepts, choosing by priority among all enemies.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using static Evrino.MadDogs.Game.Ai.Helpers.AbilityHelper;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class PawsAndClawsAiAbility : AiAbilityWrapper
  {
    public PawsAndClawsAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      // Accepted targets go into a hash set, making the per-enemy membership test below cheap.
      var hashSetAcceptTargets = PlaycardsHelper.GetAbilityTargets(Owner, Ability).ToHashSet();
      if (!hashSetAcceptTargets.Any())
      {
        return null;
      }

      // Order: enemies that are not stunned first, then enemies able to kill one of their current
      // targets with one hit of their damage, then the highest damage. A null entry counts as not
      // stunned.
      var targets = environment.Enemies.OrderBy(t => ((BattleEntity)t)?.IsStunned ?? false ? 1 : -1)
        .ThenBy(e => e.CurrentTargets.Any(t => t.GetEffectiveHp() <= e.Damage) ? -1 : 1)
        .ThenByDescending(e => e.Damage);

      foreach (var enemy in targets)
      {
        if (!hashSetAcceptTargets.Contains(enemy))
          continue;

        // The first accepted enemy in that order is taken, so the loop never picks more than one.
        return GetUseCommand(enemy);
      }

      return null;
    }
  }
}

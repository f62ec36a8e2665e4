/*
 * Uses the ability on the accepted living target with the lowest hit point ratio, but only once it
 * is at 10 percent or less.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using static Evrino.MadDogs.Game.Ai.Helpers.AbilityHelper;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class PrayerSecondAiAbility : AiAbilityWrapper
  {
    public PrayerSecondAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      // The bound here is inclusive, so a target at exactly 0.1 still qualifies. The lowest ratio
      // sorts first.
      var acceptTargets = PlaycardsHelper.GetAbilityTargets(Owner, Ability)
        .Where(t => t.IsAlive && t.GetHitPointsToMaxHitPointsRatio() <= 0.1)
        .OrderBy(t => t.GetHitPointsToMaxHitPointsRatio())
        .ToList();

      return acceptTargets.Any() ? GetUseCommand(acceptTargets.First()) : null;
    }
  }
}

/*
 * Uses the ability on the accepted living target with the lowest hit point ratio, provided that
 * ratio is under one half.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using static Evrino.MadDogs.Game.Ai.Helpers.AbilityHelper;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class PrayerLastAiAbility : AiAbilityWrapper
  {
    public PrayerLastAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      // Sorting ascending by ratio puts the most wounded candidate first. For example, 0.2 is
      // chosen over 0.4.
      var acceptTargets = PlaycardsHelper.GetAbilityTargets(Owner, Ability)
        .Where(t => t.IsAlive && t.GetHitPointsToMaxHitPointsRatio() < 0.5)
        .OrderBy(t => t.GetHitPointsToMaxHitPointsRatio())
        .ToList();

      return acceptTargets.Any() ? GetUseCommand(acceptTargets.First()) : null;
    }
  }
}

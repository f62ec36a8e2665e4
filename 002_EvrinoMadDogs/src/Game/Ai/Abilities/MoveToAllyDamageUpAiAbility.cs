/*
 * Uses the ability on an ally that is close to, but not quite at, finishing one of its current
 * targets, to push its damage over the threshold.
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
  public class MoveToAllyDamageUpAiAbility : AiAbilityWrapper
  {
    public MoveToAllyDamageUpAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      // With fewer than 3 action points the method bails out before looking at any target.
      var stepsForAbility = 3;
      // Либо дойти с атакой, либо дойти и использовать способность. 3=1+2 ап свинг и мув во врага.
      if (environment.ActionPoint < stepsForAbility)
      {
        return null;
      }

      var acceptTargets = PlaycardsHelper.GetAbilityTargets(Owner, Ability);
      if (!acceptTargets.Any())
      {
        return null;
      }

      foreach (var friend in environment.Friends)
      {
        // Example with ally damage 10: a target with 15 effective HP qualifies, while 10 or 19
        // does not. Allies are tried in environment order and the first match wins.
        if (friend.CurrentTargets.Any(t => t.GetEffectiveHp() > friend.Damage && t.GetEffectiveHp() < (friend.Damage * 1.9)) && acceptTargets.Contains(friend))
        {
          return GetUseCommand(friend);
        }
      }

      return null;
    }
  }
}

/*
 * Uses the ability on the first accepted ally whose current target is slightly too tough to kill
 * with one hit, given at least 2 action points.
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
  public class PoisonDartSecondAiAbility : AiAbilityWrapper
  {
    public PoisonDartSecondAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      // Либо дойти с атакой, либо дойти и использовать способность. 2=1+1 клей и мув во врага.
      if (environment.ActionPoint < 2)
      {
        return null;
      }

      var hashSetAcceptTargets = PlaycardsHelper.GetAbilityTargets(Owner, Ability).ToHashSet();

      // A target qualifies when its effective HP is above the ally's damage and below 1.5 times
      // it. With damage 10, 12 HP qualifies but 10 or 15 does not.
      var friends = environment.Friends.Where(f => f.CurrentTargets.Any(t => t.GetEffectiveHp() > f.Damage && t.GetEffectiveHp() < (f.Damage + f.Damage * 0.5)));
      foreach (var friend in friends)
      {
        if (!hashSetAcceptTargets.Contains(friend))
          continue;

        // Allies are checked in environment order, not by damage, and the loop returns on the
        // first accepted one.
        return GetUseCommand(friend);
      }

      return null;
    }
  }
}

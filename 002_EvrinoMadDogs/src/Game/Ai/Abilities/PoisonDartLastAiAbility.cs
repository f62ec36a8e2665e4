/*
 * Uses the ability on the highest-damage ally that is currently engaging targets, as long as the
 * ability accepts it and at least 2 action points remain.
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
  public class PoisonDartLastAiAbility : AiAbilityWrapper
  {
    public PoisonDartLastAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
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

      // A hash set is built for fast Contains checks inside the loop.
      var hashSetAcceptTargets = PlaycardsHelper.GetAbilityTargets(Owner, Ability).ToHashSet();

      // Allies without current targets are excluded. The rest are tried strongest first, and the
      // first accepted one wins.
      var friends = environment.Friends.Where(f => f.CurrentTargets.Any()).OrderByDescending(f => f.Damage);
      foreach (var friend in friends)
      {
        if (!hashSetAcceptTargets.Contains(friend))
          continue;

        return GetUseCommand(friend);
      }

      return null;
    }
  }
}

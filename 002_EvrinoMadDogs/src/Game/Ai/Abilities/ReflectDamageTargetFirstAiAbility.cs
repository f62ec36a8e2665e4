/*
 * Chooses a target for the ability in two modes. In round 1 it holds off if any ally already has
 * targets; otherwise it picks the fastest accepted target, breaking ties by full weapon damage. In
 * later rounds it takes the first accepted target whose damage rank at its position reaches its
 * effective HP.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class ReflectDamageTargetFirstAiAbility : AiAbilityWrapper
  {
    public ReflectDamageTargetFirstAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      var acceptTargets = PlaycardsHelper.GetAbilityTargets(Owner, Ability).ToList();
      if (!acceptTargets.Any())
      {
        return null;
      }
      BattleEntity toTarget = null;
      var gridHelper = environment.ServiceProvider.Resolve<GridHelper>();
      // The round number is read from the mission obtained through GridHelper resolved from the
      // environment's service provider.
      if (gridHelper.GetMission().Round == 1)
      {
        // This sums the targets of all allies, so any single engagement returns null.
        var attackPlayerCount = environment.Friends.Sum(f => f.CurrentTargets.Count);
        if (attackPlayerCount > 0)
        {
          return null;
        }

        // A target without Movement counts as speed 0 and so sorts last.
        toTarget = acceptTargets.OrderByDescending(t => t.Movement?.Speed ?? 0)
          .ThenByDescending(f => f.GetFullWeaponDamage()).FirstOrDefault();
      }
      else
      {
        foreach (var target in acceptTargets)
        {
          // Example: a rank of 30 against 25 effective HP selects the target, while 20 against 25
          // skips it. The list order decides among several matches.
          var reachDamage = environment.DamageRank[target.Position];
          if (reachDamage < target.GetEffectiveHp())
          {
            continue;
          }

          toTarget = target;
          break;
        }
      }


      // If no target met the round's rule, toTarget stays null and the method returns null.
      return toTarget != null ? GetUseCommand(toTarget) : null;
    }
  }
}

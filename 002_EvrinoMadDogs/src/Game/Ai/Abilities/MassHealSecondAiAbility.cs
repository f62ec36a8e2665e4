/*
 * Triggers the mass heal when enough allies are below 70 percent of their hit points.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class MassHealSecondAiAbility : SelfAiAbility
  {
    public MassHealSecondAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      var countHpLow = environment.Friends.Count(f => f.HitPointsToMaxHitPointsRatio < 0.7);
      // The same rule as the other mass heals: 2 hurt allies are needed if 3 or more are alive,
      // otherwise 1. For example, 2 alive with 1 below 0.7 casts.
      return countHpLow >= (environment.Friends.Count(f => f.IsAlive) >= 3 ? 2 : 1)
        ? base.GetUseCommand(environment)
        : null;
    }
  }
}

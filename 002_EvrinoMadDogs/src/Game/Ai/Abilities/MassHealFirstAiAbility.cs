/*
 * Triggers the mass heal when enough allies have fallen below half their hit points.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class MassHealFirstAiAbility : SelfAiAbility
  {
    public MassHealFirstAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      var countHpLow = environment.Friends.Count(f => f.HitPointsToMaxHitPointsRatio < 0.5);
      // The number required is 2 when at least three allies are alive, else 1. For example, with 4
      // alive and only 1 below 0.5 it returns null.
      return countHpLow >= (environment.Friends.Count(f => f.IsAlive) >= 3 ? 2 : 1)
        ? base.GetUseCommand(environment)
        : null;
    }
  }
}

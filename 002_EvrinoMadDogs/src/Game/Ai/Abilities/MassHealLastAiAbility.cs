/*
 * Triggers the mass heal as soon as any ally is below 90 percent of its maximum hit points.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class MassHealLastAiAbility : SelfAiAbility
  {
    public MassHealLastAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      // This is a bool from Any, not a count, so one hurt ally is enough.
      var countHpLow = environment.Friends.Any(f => f.HitPointsToMaxHitPointsRatio < 0.9);
      return countHpLow ? base.GetUseCommand(environment) : null;
    }
  }
}

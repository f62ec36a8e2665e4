/*
 * Uses the item ability on the accepted target with the highest full weapon damage, or returns
 * null when there is no accepted target.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class ItemTaserAiAbility : AiAbilityWrapper
  {
    public ItemTaserAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      // The list is sorted strongest first, so First below is the most damaging target.
      var targets = PlaycardsHelper.GetAbilityTargets(Owner, Ability)
        .OrderByDescending(e => e.GetFullWeaponDamage())
        .ToList();

      return targets.Any() ? GetUseCommand(targets.First()) : null;
    }
  }
}

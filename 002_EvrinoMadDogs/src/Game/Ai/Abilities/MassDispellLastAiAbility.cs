/*
 * Casts the self-centred dispel when any living, non-hostile entity in its impact zone suffers a
 * broader set of conditions.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class MassDispellLastAiAbility : SelfAiAbility
  {
    public MassDispellLastAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      // The condition holds when the entity cannot move, is burning, is poisoned or is taunted.
      // Any single one of these is enough to count it.
      var detrimental = PlaycardsHelper.GetAbilityImpactTargets(Owner, Ability)
        .Count(t => !t.IsHostileTowards(Owner) && t.IsAlive &&
        (!(t.CanMove && !t.IsBurning && !t.IsPoisoned) || t.IsTaunted));
      return detrimental > 0 ? base.GetUseCommand(environment) : null;
    }
  }
}

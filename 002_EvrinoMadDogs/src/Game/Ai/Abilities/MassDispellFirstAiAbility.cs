/*
 * Casts the self-centred dispel only when some living, non-hostile entity in the impact zone is
 * stunned or disarmed.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class MassDispellFirstAiAbility : SelfAiAbility
  {
    public MassDispellFirstAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      // Hostility is checked from the owner's side, so allies, possibly including the owner, are
      // counted and enemies are ignored.
      var detrimental = PlaycardsHelper.GetAbilityImpactTargets(Owner, Ability)
        .Count(t => !t.IsHostileTowards(Owner) && t.IsAlive && (t.IsStunned || t.IsDisarmed));
      // The actual command still comes from SelfAiAbility, which may return null itself.
      return detrimental > 0 ? base.GetUseCommand(environment) : null;
    }
  }
}

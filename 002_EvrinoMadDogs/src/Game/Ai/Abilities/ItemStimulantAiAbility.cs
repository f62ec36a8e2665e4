/*
 * Picks the ally that receives the item ability. Allies already engaging targets come first, and
 * the one with the highest damage wins among them.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class ItemStimulantAiAbility : AiAbilityWrapper
  {
    public ItemStimulantAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      var acceptTargets = PlaycardsHelper.GetAbilityTargets(Owner, Ability);
      // Targets missing from MyTeam are dropped first, so the dictionary lookup cannot miss. The
      // -1 key sorts allies with current targets ahead of idle ones.
      var friends = acceptTargets.Where(f => environment.MyTeam.ContainsKey(f))
        .Select(e => environment.MyTeam[e])
        .OrderBy(f => f.CurrentTargets.Count > 0 ? -1 : 1)
        .ThenByDescending(f => f.Damage)
        .ToList();

      // No accepted ally yields null.
      return friends.Any() ? GetUseCommand(friends.First()) : null;
    }
  }
}

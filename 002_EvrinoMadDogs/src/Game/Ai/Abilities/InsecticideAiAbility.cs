/*
 * Decides whether the owner should fire its area ability on the impact zone around its own
 * position. It counts enemies and other allies standing in that zone, and it returns a targetless
 * use command only when enough enemies are caught and few allies are; otherwise it returns null.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using static Evrino.MadDogs.Game.Ai.Helpers.AbilityHelper;
using static Evrino.MadDogs.Game.Helpers.Tactical.PlaycardsHelper;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class InsecticideAiAbility : AiAbilityWrapper
  {
    public InsecticideAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      if (!CanUse())
        return null;

      var hexes = Ability.GetImpactZone(environment.GameData)(Owner.Position, 0);

      var enemiesCount = 0;
      foreach (var enemy in environment.Enemies)
      {
        if (hexes.Contains(enemy.Position))
          enemiesCount++;
      }

      // A single enemy in the zone is never worth it, so at least two are required.
      if (enemiesCount <= 1)
      {
        return null;
      }

      var friendsCount = 0;
      foreach (var friend in environment.Friends)
      {
        // The owner stands inside its own zone, so it is skipped here to keep it out of the ally
        // count.
        if (friend == Owner) continue;
        if (hexes.Contains(friend.Position))
          friendsCount++;
      }

      if (friendsCount > 1)
      {
        return null;
      }

      // Example: 2 enemies with 1 ally returns null, while 3 enemies with 1 ally goes ahead. Two
      // or more allies were already rejected above.
      if (enemiesCount < 3 && friendsCount > 0)
        return null;

      var command = Ability.CreateUseCommand(ServiceProvider.Resolve<GameData>(), Owner, null);
      return command;
    }
  }
}

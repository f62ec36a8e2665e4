/*
 * Uses the self-centred ability only when the owner is badly hurt and enough enemies stand in its
 * impact zone. The required enemy count drops as the owner's health drops, and more than one other
 * ally in the zone cancels the cast.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class MessengerRayActiveAiAbility : SelfAiAbility
  {
    public MessengerRayActiveAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }

    public override Command GetUseCommand(AiEnvironment environment)
    {
      // Above a third of maximum hit points the ability is never used.
      if (Owner.GetHitPointsToMaxHitPointsRatio() > 0.33)
        return null;

      var requireEnemies = 2;

      // Below 10 percent one enemy suffices; between 0.1 and 0.33 two are needed.
      if (Owner.GetHitPointsToMaxHitPointsRatio() < 0.1)
        requireEnemies = 1;

      var attackPoints = Ability.GetImpactZone(environment.GameData)(Owner.Position, 0);
      var enemiesCount = environment.Enemies.Count(e => attackPoints.Contains(e.Position));

      if (enemiesCount < requireEnemies)
        return null;

      // The owner is excluded, since it always stands inside its own zone.
      var friendCount = environment.Friends.Where(f => f != Owner).Count(e => attackPoints.Contains(e.Position));
      if (friendCount > 1)
        return null;

      return base.GetUseCommand(environment);
    }
  }
}

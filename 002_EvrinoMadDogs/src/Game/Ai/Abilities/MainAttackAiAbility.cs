/*
 * Adds no decision logic of its own: the owner, ability and service provider only pass through to
 * AiAbilityWrapper, and GetUseCommand is not overridden.
 */
using System;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using static Evrino.MadDogs.Game.Ai.Helpers.AbilityHelper;
using static Evrino.MadDogs.Game.Helpers.Tactical.PlaycardsHelper;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
  public class MainAttackAiAbility : AiAbilityWrapper
  {
    public MainAttackAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
      : base(owner, ability, serviceProvider)
    {
    }
  }
}

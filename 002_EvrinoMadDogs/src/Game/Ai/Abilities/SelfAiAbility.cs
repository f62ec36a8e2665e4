/*
 * Base for abilities cast on the owner itself. It builds a use command with a null target point
 * when CanUse allows it, and otherwise returns null.
 */
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using System;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class SelfAiAbility : AiAbilityWrapper
    {
        public SelfAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            // Subclasses call this after their own checks, so the CanUse gate still applies to
            // them.
            return !CanUse()
                ? null
                : AbilityHelper.CreateUseCommand(Ability, ServiceProvider.Resolve<GameData>(), Owner, null);
        }
    }
}

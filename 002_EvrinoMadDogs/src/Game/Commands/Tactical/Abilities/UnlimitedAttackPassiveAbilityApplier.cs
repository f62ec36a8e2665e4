/*
 * Passive ability that, after a ranged or melee attack is used, sets the source's matching attack
 * ability cooldown to zero so it can attack again. Apply checks the triggering ability, then the
 * base self-applier, then finds the attack ability for the equipped weapon.
 */
using System.Linq;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Helpers.Tactical;
using TacticalComponents = Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
    public class UnlimitedAttackPassiveAbilityApplier : SelfAbilityApplier
    {
        public UnlimitedAttackPassiveAbilityApplier(AbilityContext abilityContext) : base(abilityContext)
        {
        }

        protected override bool Apply(ExecutionContext context)
        {
            var gameData = context.GameData;
            var abilityId = abilityContext?.Event?.AbilityUse?.AbilityTemplateId;
            // Only a use of the ranged or melee attack template goes on; any other ability, or a
            // missing event, returns false before the base applier runs.
            var verifyAbility = abilityId == gameData.Abilities.RangedAttack.Id || abilityId == gameData.Abilities.MeleeAttack.Id;
            if (!verifyAbility)
                return false;
            
            if (!base.Apply(context))
                return false;

            var targetAbility = GetAttackAbility(context);
            if (targetAbility == null)
                return false;
            targetAbility.Cooldown = 0;

            return true;
        }

        private TacticalComponents.Ability GetAttackAbility(ExecutionContext context)
        {
            var gameData = context.GameData;
            // A ranged weapon takes precedence when both are equipped; with neither, null makes
            // Apply return false.
            if (Source.RangedWeapon != null)
                return Source.Abilities.FirstOrDefault(a => a.TemplateId == gameData.Abilities.RangedAttack.Id);
            if (Source.MeleeWeapon != null)
                return Source.Abilities.FirstOrDefault(a => a.TemplateId == gameData.Abilities.MeleeAttack.Id);

            return null;
        }
    }
}

/*
 * Targeted ability that, once the base applier succeeds, clears the target's moved-this-turn flag
 * so it may move again; a target without movement still returns true.
 */
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
    public class UnlimitedMoveAbilityApplier : TargetedAbilityApplier
    {
        public UnlimitedMoveAbilityApplier(AbilityContext abilityContext, BattleEntity target) 
            : base(abilityContext, target)
        {
        }

        protected override bool Apply(ExecutionContext context)
        {
            if (!base.Apply(context))
                return false;

            if (target?.Movement != null)
                target.Movement.MadeMoveInThisTurn = false;
            
            return true;
        }
    }
}

/*
 * Passive ability that clears the source's own moved-this-turn flag after the base self-applier
 * succeeds, allowing another move; a source without movement still returns true.
 */
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
    public class UnlimitedMovePassiveAbilityApplier : SelfAbilityApplier
    {
        public UnlimitedMovePassiveAbilityApplier(AbilityContext abilityContext) : base(abilityContext)
        {
        }

        protected override bool Apply(ExecutionContext context)
        {
            if (!base.Apply(context))
                return false;

            if (Source.Movement != null)
                Source.Movement.MadeMoveInThisTurn = false;
            
            return true;
        }
    }
}

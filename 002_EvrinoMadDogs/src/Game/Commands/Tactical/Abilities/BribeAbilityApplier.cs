/*
 * Runs the normal targeted application and, only if it succeeds, applies a new
 * BribeItselfApplication ability with the bribed target as both caster and target.
 */
namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
  using Helpers.Tactical;
  using Evrino.MadDogs.GameParameters;
  using Components.Tactical;

  public sealed class BribeAbilityApplier : TargetedAbilityApplier
  {
    public BribeAbilityApplier(AbilityContext abilityContext, BattleEntity target)
      : base(abilityContext, target)
    {
    }

    protected override bool Apply(ExecutionContext context)
    {
      if (!base.Apply(context))
        return false;

      var applicationAbilityTemplate = context.GameData.GetAbilityTemplate(context.GameData.Abilities.BribeItselfApplication.Id);
      // A fresh instance, so the reference-based recursion guard does not reject it; the nested
      // result is ignored.
      var applicationAbility = new Ability(applicationAbilityTemplate, this.Ability);
      AbilityApplier.CreateAndCheckThenApply(applicationAbility, applicationAbilityTemplate, target, target, target.Position, null, context);

      return true;
    }
  }
}

using System.Linq;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The allies that belong to the same tribe, the caster included, get the ability's Target effects.
	/// </summary>
	public class TribeLgbtAbilityApplier : SelfAbilityApplier
	{
		public TribeLgbtAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			var abilities = context.GameData.Abilities;
			var tribe = new[] { abilities.TribeLgbt1.Id, abilities.TribeLgbt2.Id, abilities.TribeLgbt3.Id };
			ApplyEffectsOnTargets(GetPlaycards(false, context).Where(p => tribe.Any(p.HasAbility)), context);
			return true;
		}
	}
}

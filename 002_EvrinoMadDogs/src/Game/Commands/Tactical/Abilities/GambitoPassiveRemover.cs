using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Cancels every effect on the caster that comes from the ability that granted this remover, the remover itself with it.
	/// </summary>
	public class GambitoPassiveRemover : SelfAbilityApplier
	{
		public GambitoPassiveRemover(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			var granting = Ability.ProvidedBy?.FirstOrDefault(IdentityType.Ability);
			if (granting == null || Source.Effects == null || !base.Apply(context))
				return false;

			var removed = false;
			for (var i = 0; i < Source.Effects.Active.Count; i++)
			{
				if (Source.Effects.Active[i].Source.FirstOrDefault(IdentityType.Ability)?.TemplateId != granting.TemplateId)
					continue;

				TacticalCommand.Effects.CancelEffect(Source, i--, context, Ability);
				removed = true;
			}
			return removed;
		}
	}
}

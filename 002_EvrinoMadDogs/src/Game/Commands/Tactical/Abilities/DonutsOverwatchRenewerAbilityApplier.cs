using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Restarts the caster's overwatch after it has fired.
	/// </summary>
	public class DonutsOverwatchRenewerAbilityApplier : OverwatchAbilityApplier
	{
		public DonutsOverwatchRenewerAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			// The component is read directly: a cached one may have been removed when the overwatch fired.
			if (Source.Entity.GetComponent<OverwatchComponent>() != null)
				return false;

			return base.Apply(context);
		}
	}
}

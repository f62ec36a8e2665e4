using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// An overwatch that renews itself: the caster also gets the renewer, which restarts the overwatch once it has fired.
	/// </summary>
	public class DonutsOverwatchAbilityApplier : OverwatchAbilityApplier
	{
		public DonutsOverwatchAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			var renewerTemplate = context.GameData.Abilities.DonutsOverwatchRenewer;
			if (!Source.HasAbility(renewerTemplate.Id))
			{
				Source.Abilities.Add(new Ability(renewerTemplate, Ability));
				context.Events.Add(new AbilityIsGrantedEvent(renewerTemplate.Id, Source.Identity, Ability));
			}
			return true;
		}
	}
}

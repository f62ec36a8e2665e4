using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The bribed unit, as caster, goes over to the team of the unit that bribed it.
	/// </summary>
	public class BribeItselfApplicationAbilityApplier : SelfAbilityApplier
	{
		public BribeItselfApplicationAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			var briber = BattleEntity.Find(Ability.ProvidedBy, context);
			if (briber?.Team == null || Source.Team == null || !base.Apply(context))
				return false;

			TacticalCommand.Common.StopOverwatch(Source, Ability, context);
			Source.Team.Id = briber.Team.Id;
			return true;
		}
	}
}

using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Removes harmful effects from every ally on the field, not just those in the impact zone.
	/// </summary>
	public class MassDispellAbilityApplier : DispellAbilityApplier
	{
		public MassDispellAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override IList<BattleEntity> GetTargets(ExecutionContext context)
		{
			return GetPlaycards(false, context).Where(p => AbilityTemplate.CheckTarget(abilityContext, p)).ToList();
		}
	}
}

using System.Linq;

using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Gives the ability's Target effects to a number of random playcards of the battlefield that
	/// the ability may target.
	/// </summary>
	public abstract class NRandomTargetAbilityApplier : SelfAbilityApplier
	{
		protected NRandomTargetAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		/// <summary>
		/// How many targets are drawn; fewer when there are not enough candidates.
		/// </summary>
		protected abstract int TargetsCount { get; }

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			// Candidates are ordered by id so the same seed draws the same targets.
			var candidates = context.Resolve<PlaycardsHelper>().List()
				.Where(p => !p.IsDead && !p.IsHidden && AbilityTemplate.CheckTarget(abilityContext, p, context.Log))
				.OrderBy(p => p.Id)
				.ToList();
			if (candidates.Count == 0)
				return false;

			for (var i = 0; i < TargetsCount && candidates.Count > 0; i++)
				ApplyEffectsOnTarget(abilityContext, context.Random.Pull(candidates), AbilityTemplate.AllEffects, Ability, context);

			return true;
		}
	}
}

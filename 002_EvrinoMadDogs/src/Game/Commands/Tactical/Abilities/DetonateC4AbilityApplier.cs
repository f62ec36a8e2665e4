/*
 * Goes through the caster's summons and, for each living one that has the C4 explosion ability,
 * fires that explosion from the charge at its own cell, then kills the charge.
 */
using System.Linq;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Every C4 charge the caster has planted explodes and is destroyed.
	/// </summary>
	public class DetonateC4AbilityApplier : SelfAbilityApplier
	{
		public DetonateC4AbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			var summons = Source.Domination?.Summons;
			if (summons == null || !base.Apply(context))
				return false;

			var explosionTemplate = context.GameData.Abilities.C4Explosion;
			var detonated = 0;
			// A copy is iterated because Kill can drop the summon from its owner's list while the
			// loop is running.
			foreach (var summonInfo in summons.ToList())
			{
				var charge = BattleEntity.Find(summonInfo.PlaycardOrStuffId, context);
				var explosion = charge?.GetAbility(explosionTemplate.Id);
				if (charge == null || charge.IsDead || explosion == null)
					continue;

				CreateAndCheckThenApply(explosion, explosionTemplate, charge, charge, charge.Position, null, context);
				TacticalCommand.Common.Kill(charge, Ability, context);
				detonated++;
			}
			// Counts as success only if at least one charge went off; summons without the
			// explosion ability are skipped and not counted.
			return detonated > 0;
		}
	}
}

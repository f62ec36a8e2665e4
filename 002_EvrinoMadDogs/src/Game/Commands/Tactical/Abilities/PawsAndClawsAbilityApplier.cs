/*
 * On each hit, every living summon of the caster uses its weapon attack ability on the victim,
 * going through CreateAndCheckThenApply.
 */
using System.Linq;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// After a hit the caster's living summons attack the same target with their own weapons.
	/// </summary>
	public class PawsAndClawsAbilityApplier : AttackAbilityApplier
	{
		public PawsAndClawsAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override void OnHit(ExecutionContext context, BattleEntity victim)
		{
			var summons = Source.Domination?.Summons;
			if (summons == null)
				return;

			// A copy is iterated because a summon's attack can kill units, and Kill can change the
			// owner's summon list.
			foreach (var summonInfo in summons.ToList())
			{
				var summon = BattleEntity.Find(summonInfo.PlaycardOrStuffId, context);
				// The victim is checked on every pass, so once it dies the remaining summons hold
				// their attacks.
				if (victim.IsDead || summon == null || summon.IsDead)
					continue;

				var attack = GetWeaponAttackAbility(summon, context);
				if (attack != null)
					CreateAndCheckThenApply(attack, context.GameData.GetAbilityTemplate(attack.TemplateId), summon, victim, victim.Position, null, context);
			}
		}
	}
}

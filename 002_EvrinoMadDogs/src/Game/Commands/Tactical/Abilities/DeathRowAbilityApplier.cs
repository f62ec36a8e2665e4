using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// A hit that leaves the target at a quarter of its hit points or less executes it.
	/// </summary>
	public class DeathRowAbilityApplier : AttackAbilityApplier
	{
		private const float ExecutionHitPointsRatio = 0.25f;

		public DeathRowAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override void OnHit(ExecutionContext context, BattleEntity victim)
		{
			if (!victim.IsDead && victim.Health != null && victim.GetHitPointsToMaxHitPointsRatio() <= ExecutionHitPointsRatio)
				TacticalCommand.Common.Kill(victim, Ability, context);
		}
	}
}

using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The caster blows itself up; each hostile unit in its zone takes its hit points less a tenth, halved behind cover.
	/// </summary>
	public class SuicideAttacksAbilityApplier : AttackAbilityApplier
	{
		public SuicideAttacksAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override void FillAbilityTargets(ExecutionContext context, List<BattleEntity> abilityTargets)
		{
			abilityTargets.AddRange(SelfAbilityApplier.GetHostilesInUseZone(abilityContext, context));
		}

		protected override bool Apply(ExecutionContext context)
		{
			ApplySelfEffects(context);

			// Example: 45 hit points deal 45 - 4 = 41 damage.
			var hitPoints = Source.Health?.HitPoints ?? 0;
			var damage = hitPoints - (int)Math.Round(hitPoints * 0.1);
			var moveGraph = context.Resolve<MoveGraph>();
			foreach (var victim in targets)
			{
				var isCovered = moveGraph.HaveObstacleInLine(Source.Position, victim.Position);
				DealDamage(victim, isCovered ? damage / 2 : damage, EffectAttribute.HitPointsPassingArmorPoints, Ability, context);
			}

			TacticalCommand.Common.Kill(Source, Ability, context);
			return targets.Count > 0;
		}
	}
}

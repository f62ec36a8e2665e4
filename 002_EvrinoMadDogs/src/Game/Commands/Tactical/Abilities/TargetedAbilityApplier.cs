using System;
using System.Linq;

using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Applies an ability aimed at one entity: after a successful roll the caster gets the Self
	/// effects, the target the Target effects and the impact zone around the target the Impact effects.
	/// </summary>
	public class TargetedAbilityApplier : AbilityApplier
	{
		public TargetedAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target, target?.Position?.ToPoint() ?? abilityContext.Source.Position.ToPoint())
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!RollForSuccess(context))
				return false;

			ApplySelfEffects(context);
			if (target != null)
				ApplyTargetEffects(Ability, Ability, context);
			ApplyImpactEffects(null, Ability, context);
			return true;
		}

		/// <summary>
		/// The clear cell next to <paramref name="center"/> nearest to <paramref name="from"/>, or null
		/// when every neighbour is blocked or off the map.
		/// </summary>
		protected static Point? FindClearCellNextTo(Point center, Point from, ExecutionContext context)
		{
			var moveGraph = context.Resolve<MoveGraph>();
			Point? best = null;
			for (var dy = -1; dy <= 1; dy++)
			for (var dx = -1; dx <= 1; dx++)
			{
				var point = new Point(center.X + dx, center.Y + dy);
				if ((dx == 0 && dy == 0) || !moveGraph.IsInBounds(point) || !moveGraph.IsClear(point))
					continue;
				if (best == null || (point - from).GetSqrMagnitude() < (best.Value - from).GetSqrMagnitude())
					best = point;
			}
			return best;
		}

		/// <summary>
		/// Deals <paramref name="damage"/> to <paramref name="victim"/> as an instant effect on
		/// <paramref name="attribute"/>, so the victim's damage reductions apply; a negative damage heals.
		/// </summary>
		protected static void DealDamage(BattleEntity victim, float damage, EffectAttribute attribute, Identity source, ExecutionContext context)
		{
			if (Math.Abs(damage) < float.Epsilon)
				return;

			TacticalCommand.Effects.AddEffect(victim, new Effect
			{
				Attribute = attribute,
				ApplicationTime = EffectApplicationTime.Instant,
				ApplicationMethod = EffectApplicationMethod.Addition,
				Value = -damage,
				Source = source,
			}, context);
		}

		/// <summary>
		/// The attack ability of an entity's weapon: the ranged one wins over the melee one.
		/// </summary>
		internal static Ability GetWeaponAttackAbility(BattleEntity entity, ExecutionContext context)
		{
			var abilities = context.GameData.Abilities;
			if (entity.RangedWeapon != null)
				return entity.Abilities.FirstOrDefault(a => a.TemplateId == abilities.RangedAttack.Id);
			if (entity.MeleeWeapon != null)
				return entity.Abilities.FirstOrDefault(a => a.TemplateId == abilities.MeleeAttack.Id);
			return null;
		}
	}
}

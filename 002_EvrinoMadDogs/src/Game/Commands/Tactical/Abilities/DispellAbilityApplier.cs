/*
 * Removes harmful effects from entities in the ability's impact zone. Apply needs the ability to
 * have an impact zone, collects targets with GetTargets and cancels each target's harmful effects.
 * It always finishes with the base Apply, even when no target was found. An effect counts as
 * harmful when its status carries one of the listed flags or when it lowers an attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Реализует способность типа "Развеять". Снимает с целей в воздействующей зоне пагубные воздействия.
	/// </summary>
	public class DispellAbilityApplier : SelfAbilityApplier
	{
		public DispellAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			var ringZone = abilityContext.Ability.GetImpactZone(context.GameData);
			if (ringZone == null)
				return false;

			var targets = GetTargets(context);
			if (!targets.Any())
				return base.Apply(context);

			foreach (var target in targets)
				DebuffTarget(target, context);
			return base.Apply(context);
		}

		/// <summary>
		/// Builds the zone from the angle of the vector running from the user to the target point.
		/// Only zone points visible from that point on the template's impact layer are kept. It
		/// returns the positioned entities on those points that are not hidden and pass the
		/// template check, sorted by position.
		/// </summary>
		protected virtual IList<BattleEntity> GetTargets(ExecutionContext context)
		{
			var direction = targetPosition - Source.Position.ToPoint();
			var moveGraph = context.Resolve<MoveGraph>();

			var radianAngle = (double)Math.Atan2(direction.X, direction.Y);
			var ringZone = Ability.GetImpactZone(context.GameData);
			var impactPoints = ringZone?.Invoke(targetPosition, (float)radianAngle) ?? new HashSet<Point>();
			var visibilityPoints = moveGraph.TraceVisibility(targetPosition, impactPoints, abilityContext.AbilityTemplate.ImpactZoneLayer);

			var allEntities = context.GameWorld.World.EntityManager
				.GetEntities(Aspect.All(typeof(PositionComponent)))
				.Select(target => new BattleEntity(target));
			var targetList = allEntities.ToList();
			// The zone is narrowed only after TraceVisibility, so visibility is traced over the
			// whole zone. A missing zone gives an empty set and so no targets.
			impactPoints.IntersectWith(visibilityPoints);
			targetList.RemoveAll(target => !impactPoints.Contains(target.Position) || target.IsHidden || !AbilityTemplate.CheckTarget(abilityContext, target));
			targetList.Sort(BattleEntity.OrderByPosition);

			return targetList;
		}

		private void DebuffTarget(BattleEntity target, ExecutionContext context)
		{
			var effects = target.Effects;
			if (effects == null)
				return;

			for (var effectsIndex = 0; effectsIndex < effects.Active.Count; effectsIndex++)
			{
				var effect = effects.Active[effectsIndex];
				// Only effects whose source holds a playcard or stuff identity are considered;
				// other effects stay in place.
				var identity = effect.Source.FirstOrDefault(IdentityType.Playcard) ?? effect.Source.FirstOrDefault(IdentityType.Stuff);
				if (identity == null)
					continue;

				if (IsNegativeEffect(effect) || IsNegativelyAffectAttribute(effect, target, context))
					TacticalCommand.Effects.CancelEffect(target, effectsIndex--, context, Ability);
			}
		}

		private static bool IsNegativeEffect(Effect effect)
		{
			return (
				effect.Status & (
					EffectStatus.Burning |
					EffectStatus.Frozen |
					EffectStatus.Stunned |
					EffectStatus.Bleeding |
					EffectStatus.Poisoned |
					EffectStatus.Silenced |
					EffectStatus.Broken |
					EffectStatus.Rooted |
					EffectStatus.Taunted |
					EffectStatus.Disarmed)) != 0;
		}

		private static bool IsNegativelyAffectAttribute(Effect effect, BattleEntity target, ExecutionContext context)
		{
			if (effect.IsApplied)
				return effect.AppliedValue < 0f;

			// Effects not yet applied are judged by the change they would make. Multiplying a base
			// of 10 by 0.8 gives 8 - 10 = -2, and setting 5 over 10 gives -5; both count as
			// harmful. An unknown method throws.
			var baseValue = TacticalCommand.Effects.GetAttribute(target, effect.Attribute, context);
			float value;
			switch (effect.ApplicationMethod)
			{
				case EffectApplicationMethod.Addition:
					value = effect.Value;
					break;
				case EffectApplicationMethod.Multiplication:
					value = baseValue * effect.Value - baseValue;
					break;
				case EffectApplicationMethod.Set:
					value = effect.Value - baseValue;
					break;
				default:
					throw new InvalidOperationException(string.Format("Unknown effect's application method '{0}'.", effect.ApplicationMethod));
			}
			return value < 0;
		}
	}
}

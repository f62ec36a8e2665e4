using System;
using System.Collections.Generic;

using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Applies a weapon attack. Each attack rolls to hit against the weapon's accuracy and the
	/// target's evasion, then for a critical strike; a hit deals the weapon damage, armor first and
	/// hit points after, and gives the target the ability's Target effects.
	/// </summary>
	public class AttackAbilityApplier : TargetedAbilityApplier
	{
		/// <summary>
		/// The entities this use attacks, filled before Apply by <see cref="FillAbilityTargets"/>.
		/// </summary>
		protected readonly List<BattleEntity> targets = new List<BattleEntity>();

		public AttackAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		/// <summary>
		/// How many attacks each target takes in one use; the series stops when the target dies.
		/// </summary>
		protected virtual int AttacksCount
		{
			get { return 1; }
		}

		/// <summary>
		/// The attribute the damage is dealt to; by default armor absorbs it before hit points.
		/// </summary>
		protected virtual EffectAttribute DamageAttribute
		{
			get { return EffectAttribute.HitPointsPassingArmorPoints; }
		}

		protected override void BeforeApply(ExecutionContext context)
		{
			base.BeforeApply(context);

			targets.Clear();
			FillAbilityTargets(context, targets);
		}

		/// <summary>
		/// By default only the chosen target is attacked.
		/// </summary>
		protected virtual void FillAbilityTargets(ExecutionContext context, List<BattleEntity> abilityTargets)
		{
			if (target != null)
				abilityTargets.Add(target);
		}

		protected override bool Apply(ExecutionContext context)
		{
			ApplySelfEffects(context);

			var hits = 0;
			foreach (var victim in targets)
				for (var i = 0; i < AttacksCount && !victim.IsDead; i++)
					if (AttackTarget(context, victim))
						hits++;

			return hits > 0;
		}

		/// <summary>
		/// Makes one attack on <paramref name="victim"/> and returns whether it hit. Two random draws
		/// are always made, the hit roll then the critical roll, so the random sequence does not
		/// depend on the outcome.
		/// </summary>
		protected bool AttackTarget(ExecutionContext context, BattleEntity victim)
		{
			if (victim == null) throw new ArgumentNullException(nameof(victim));

			var weapon = GetWeapon();

			Trigger(Source, EntityEvent.BeforeAttack, victim, 0, context);
			Trigger(victim, EntityEvent.BeforeGotHit, Source, 0, context);
			Trigger(Source, EntityEvent.Attack, victim, 0, context);

			// Example: accuracy 0.8 against evasion 0.25 hits with a chance of 0.6.
			var hitChance = AbilityTemplate.ChanceOfSuccess * (weapon?.Accuracy ?? 1f) * (1f - (victim.Defense?.Evasion ?? 0f));
			var isHit = context.Random.NextDouble() < hitChance;
			var isCritical = context.Random.NextDouble() < (weapon?.CriticalStrikeChance ?? 0f);
			weapon?.IncrementAttackCount(isHit);

			if (!isHit)
			{
				Trigger(Source, EntityEvent.AttackMiss, victim, 0, context);
				Trigger(victim, EntityEvent.GotMissed, Source, 0, context);
				Trigger(Source, EntityEvent.AfterAttack, victim, 0, context);
				return false;
			}

			var damage = weapon == null ? 0f : weapon.Damage * weapon.DamageModifier;
			if (isCritical)
				damage *= weapon.CriticalStrikeDamageMultiplier;
			damage = (float)Math.Round(damage);

			DealDamage(victim, damage, DamageAttribute, GetDamageSource(weapon), context);
			ApplyEffectsOnTarget(abilityContext, victim, AbilityTemplate.AllEffects, Ability, context);
			OnHit(context, victim);

			Trigger(Source, EntityEvent.AttackHit, victim, damage, context);
			Trigger(victim, EntityEvent.GotHit, Source, damage, context);
			Trigger(Source, EntityEvent.AfterAttack, victim, damage, context);
			return true;
		}

		/// <summary>
		/// Called after a hit has dealt its damage and given the target the ability's effects.
		/// </summary>
		protected virtual void OnHit(ExecutionContext context, BattleEntity victim)
		{
		}

		/// <summary>
		/// The weapon the ability attacks with: the one its zones are inherited from, else the ranged
		/// weapon, else the melee one; null for an unarmed caster.
		/// </summary>
		protected WeaponComponent GetWeapon()
		{
			for (var template = AbilityTemplate; template != null; template = template.BaseAbility)
			{
				if (template.InheritZones == ItemSlot.RangedWeapon) return Source.RangedWeapon;
				if (template.InheritZones == ItemSlot.MeleeWeapon) return Source.MeleeWeapon;
			}
			return (WeaponComponent)Source.RangedWeapon ?? Source.MeleeWeapon;
		}

		/// <summary>
		/// The damage comes from the ability, through the weapon, so kills are counted on the weapon
		/// and melee or ranged reductions apply.
		/// </summary>
		private Identity GetDamageSource(WeaponComponent weapon)
		{
			var source = Ability.GetIdentity();
			if (weapon == null || source.FirstOrDefault(IdentityType.Weapon) != null)
				return source;
			return new Identity(Ability.TemplateId, Ability.TemplateId, IdentityType.Ability, weapon.GetIdentity());
		}

		private void Trigger(BattleEntity entity, EntityEvent type, BattleEntity other, float damage, ExecutionContext context)
		{
			TacticalCommand.Common.Trigger(entity, EntityEvents.NewAttackEvent(type, other, damage, AbilityTemplate.Id), context);
		}
	}
}

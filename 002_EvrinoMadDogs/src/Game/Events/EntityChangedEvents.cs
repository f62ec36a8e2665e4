using System;
using System.CodeDom.Compiler;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class EntityMaxActionPointsChangedEvent : IEvent, IEquatable<EntityMaxActionPointsChangedEvent>
	{
		public Identity Entity { get; set; }

		public Identity ChangeSource { get; set; }

		public int OriginalMaxActionPoints { get; set; }

		public int MaxActionPoints { get; set; }

		public int AttemptedValue { get; set; }

		public int Delta { get; set; }

		public EntityMaxActionPointsChangedEvent()
		{
		}

		public EntityMaxActionPointsChangedEvent(Identity entity, Identity changeSource, int originalMaxActionPoints, int maxActionPoints, int attemptedValue, int delta)
		{
			this.Entity = entity;
			this.ChangeSource = changeSource;
			this.OriginalMaxActionPoints = originalMaxActionPoints;
			this.MaxActionPoints = maxActionPoints;
			this.AttemptedValue = attemptedValue;
			this.Delta = delta;
		}

		public override int GetHashCode()
		{
			return (((((((Entity == null) ? 0 : Entity.GetHashCode()) + ((ChangeSource == null) ? 0 : ChangeSource.GetHashCode())) + ((OriginalMaxActionPoints == 0) ? 0 : OriginalMaxActionPoints.GetHashCode())) + ((MaxActionPoints == 0) ? 0 : MaxActionPoints.GetHashCode())) + ((AttemptedValue == 0) ? 0 : AttemptedValue.GetHashCode())) + (((Delta == 0) ? 0 : Delta.GetHashCode())));
		}

		public override bool Equals(object value)
		{
			return Equals(value as EntityMaxActionPointsChangedEvent);
		}
        
		public bool Equals(EntityMaxActionPointsChangedEvent other)
		{
			if (other == null)
				return false;
            
			if (ReferenceEquals(this, other))
				return true;

			return object.Equals(Entity, other.Entity) && object.Equals(ChangeSource, other.ChangeSource) && object.Equals(OriginalMaxActionPoints, other.OriginalMaxActionPoints) && object.Equals(MaxActionPoints, other.MaxActionPoints) && object.Equals(AttemptedValue, other.AttemptedValue) && object.Equals(Delta, other.Delta);
		}

		public override string ToString()
		{
			return "EntityMaxActionPointsChangedEvent" + 
				", Entity: " + Entity?.ToString() + 
				", ChangeSource: " + ChangeSource?.ToString() + 
				", OriginalMaxActionPoints: " + OriginalMaxActionPoints.ToString() + 
				", MaxActionPoints: " + MaxActionPoints.ToString() + 
				", AttemptedValue: " + AttemptedValue.ToString() + 
				", Delta: " + Delta.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class EntitySpeedChangedEvent : IEvent, IEquatable<EntitySpeedChangedEvent>
	{
		public Identity Entity { get; set; }

		public Identity ChangeSource { get; set; }

		public float OriginalSpeed { get; set; }

		public float Speed { get; set; }

		public float AttemptedValue { get; set; }

		public float Delta { get; set; }

		public EntitySpeedChangedEvent()
		{
		}

		public EntitySpeedChangedEvent(Identity entity, Identity changeSource, float originalSpeed, float speed, float attemptedValue, float delta)
		{
			this.Entity = entity;
			this.ChangeSource = changeSource;
			this.OriginalSpeed = originalSpeed;
			this.Speed = speed;
			this.AttemptedValue = attemptedValue;
			this.Delta = delta;
		}

		public override int GetHashCode()
		{
			return (((((((Entity == null) ? 0 : Entity.GetHashCode()) + ((ChangeSource == null) ? 0 : ChangeSource.GetHashCode())) + ((OriginalSpeed == 0) ? 0 : OriginalSpeed.GetHashCode())) + ((Speed == 0) ? 0 : Speed.GetHashCode())) + ((AttemptedValue == 0) ? 0 : AttemptedValue.GetHashCode())) + (((Delta == 0) ? 0 : Delta.GetHashCode())));
		}

		public override bool Equals(object value)
		{
			return Equals(value as EntitySpeedChangedEvent);
		}
        
		public bool Equals(EntitySpeedChangedEvent other)
		{
			if (other == null)
				return false;
            
			if (ReferenceEquals(this, other))
				return true;

			return object.Equals(Entity, other.Entity) && object.Equals(ChangeSource, other.ChangeSource) && object.Equals(OriginalSpeed, other.OriginalSpeed) && object.Equals(Speed, other.Speed) && object.Equals(AttemptedValue, other.AttemptedValue) && object.Equals(Delta, other.Delta);
		}

		public override string ToString()
		{
			return "EntitySpeedChangedEvent" + 
				", Entity: " + Entity?.ToString() + 
				", ChangeSource: " + ChangeSource?.ToString() + 
				", OriginalSpeed: " + OriginalSpeed.ToString() + 
				", Speed: " + Speed.ToString() + 
				", AttemptedValue: " + AttemptedValue.ToString() + 
				", Delta: " + Delta.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class EntityStatusEffectsChangedEvent : IEvent, IEquatable<EntityStatusEffectsChangedEvent>
	{
		public Identity Entity { get; set; }

		public Identity ChangeSource { get; set; }

		public EffectStatus OriginalStatusEffect { get; set; }

		public EffectStatus StatusEffect { get; set; }

		public EntityStatusEffectsChangedEvent()
		{
		}

		public EntityStatusEffectsChangedEvent(Identity entity, Identity changeSource, EffectStatus originalStatusEffect, EffectStatus statusEffect)
		{
			this.Entity = entity;
			this.ChangeSource = changeSource;
			this.OriginalStatusEffect = originalStatusEffect;
			this.StatusEffect = statusEffect;
		}

		public override int GetHashCode()
		{
			return (((((Entity == null) ? 0 : Entity.GetHashCode()) + ((ChangeSource == null) ? 0 : ChangeSource.GetHashCode())) + ((OriginalStatusEffect == default(EffectStatus)) ? 0 : OriginalStatusEffect.GetHashCode())) + (((StatusEffect == default(EffectStatus)) ? 0 : StatusEffect.GetHashCode())));
		}

		public override bool Equals(object value)
		{
			return Equals(value as EntityStatusEffectsChangedEvent);
		}
        
		public bool Equals(EntityStatusEffectsChangedEvent other)
		{
			if (other == null)
				return false;
            
			if (ReferenceEquals(this, other))
				return true;

			return object.Equals(Entity, other.Entity) && object.Equals(ChangeSource, other.ChangeSource) && object.Equals(OriginalStatusEffect, other.OriginalStatusEffect) && object.Equals(StatusEffect, other.StatusEffect);
		}

		public override string ToString()
		{
			return "EntityStatusEffectsChangedEvent" + 
				", Entity: " + Entity?.ToString() + 
				", ChangeSource: " + ChangeSource?.ToString() + 
				", OriginalStatusEffect: " + OriginalStatusEffect.ToString() + 
				", StatusEffect: " + StatusEffect.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class EntityEvasionChangedEvent : IEvent, IEquatable<EntityEvasionChangedEvent>
	{
		public Identity Entity { get; set; }

		public Identity ChangeSource { get; set; }

		public float OriginalEvasion { get; set; }

		public float Evasion { get; set; }

		public float AttemptedValue { get; set; }

		public float Delta { get; set; }

		public EntityEvasionChangedEvent()
		{
		}

		public EntityEvasionChangedEvent(Identity entity, Identity changeSource, float originalEvasion, float evasion, float attemptedValue, float delta)
		{
			this.Entity = entity;
			this.ChangeSource = changeSource;
			this.OriginalEvasion = originalEvasion;
			this.Evasion = evasion;
			this.AttemptedValue = attemptedValue;
			this.Delta = delta;
		}

		public override int GetHashCode()
		{
			return (((((((Entity == null) ? 0 : Entity.GetHashCode()) + ((ChangeSource == null) ? 0 : ChangeSource.GetHashCode())) + ((OriginalEvasion == 0) ? 0 : OriginalEvasion.GetHashCode())) + ((Evasion == 0) ? 0 : Evasion.GetHashCode())) + ((AttemptedValue == 0) ? 0 : AttemptedValue.GetHashCode())) + (((Delta == 0) ? 0 : Delta.GetHashCode())));
		}

		public override bool Equals(object value)
		{
			return Equals(value as EntityEvasionChangedEvent);
		}
        
		public bool Equals(EntityEvasionChangedEvent other)
		{
			if (other == null)
				return false;
            
			if (ReferenceEquals(this, other))
				return true;

			return object.Equals(Entity, other.Entity) && object.Equals(ChangeSource, other.ChangeSource) && object.Equals(OriginalEvasion, other.OriginalEvasion) && object.Equals(Evasion, other.Evasion) && object.Equals(AttemptedValue, other.AttemptedValue) && object.Equals(Delta, other.Delta);
		}

		public override string ToString()
		{
			return "EntityEvasionChangedEvent" + 
				", Entity: " + Entity?.ToString() + 
				", ChangeSource: " + ChangeSource?.ToString() + 
				", OriginalEvasion: " + OriginalEvasion.ToString() + 
				", Evasion: " + Evasion.ToString() + 
				", AttemptedValue: " + AttemptedValue.ToString() + 
				", Delta: " + Delta.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class EntityWeaponMagazineShotsChangedEvent : IEvent, IEquatable<EntityWeaponMagazineShotsChangedEvent>
	{
		public Identity Weapon { get; set; }

		public Identity ChangeSource { get; set; }

		public int OriginalShotsLeft { get; set; }

		public int ShotsLeft { get; set; }

		public int AttemptedValue { get; set; }

		public int Delta { get; set; }

		public EntityWeaponMagazineShotsChangedEvent()
		{
		}

		public EntityWeaponMagazineShotsChangedEvent(Identity weapon, Identity changeSource, int originalShotsLeft, int shotsLeft, int attemptedValue, int delta)
		{
			this.Weapon = weapon;
			this.ChangeSource = changeSource;
			this.OriginalShotsLeft = originalShotsLeft;
			this.ShotsLeft = shotsLeft;
			this.AttemptedValue = attemptedValue;
			this.Delta = delta;
		}

		public override int GetHashCode()
		{
			return (((((((Weapon == null) ? 0 : Weapon.GetHashCode()) + ((ChangeSource == null) ? 0 : ChangeSource.GetHashCode())) + ((OriginalShotsLeft == 0) ? 0 : OriginalShotsLeft.GetHashCode())) + ((ShotsLeft == 0) ? 0 : ShotsLeft.GetHashCode())) + ((AttemptedValue == 0) ? 0 : AttemptedValue.GetHashCode())) + (((Delta == 0) ? 0 : Delta.GetHashCode())));
		}

		public override bool Equals(object value)
		{
			return Equals(value as EntityWeaponMagazineShotsChangedEvent);
		}
        
		public bool Equals(EntityWeaponMagazineShotsChangedEvent other)
		{
			if (other == null)
				return false;
            
			if (ReferenceEquals(this, other))
				return true;

			return object.Equals(Weapon, other.Weapon) && object.Equals(ChangeSource, other.ChangeSource) && object.Equals(OriginalShotsLeft, other.OriginalShotsLeft) && object.Equals(ShotsLeft, other.ShotsLeft) && object.Equals(AttemptedValue, other.AttemptedValue) && object.Equals(Delta, other.Delta);
		}

		public override string ToString()
		{
			return "EntityWeaponMagazineShotsChangedEvent" + 
				", Weapon: " + Weapon?.ToString() + 
				", ChangeSource: " + ChangeSource?.ToString() + 
				", OriginalShotsLeft: " + OriginalShotsLeft.ToString() + 
				", ShotsLeft: " + ShotsLeft.ToString() + 
				", AttemptedValue: " + AttemptedValue.ToString() + 
				", Delta: " + Delta.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class EntityWeaponAccuracyChangedEvent : IEvent, IEquatable<EntityWeaponAccuracyChangedEvent>
	{
		public Identity Weapon { get; set; }

		public Identity ChangeSource { get; set; }

		public float OriginalAccuracy { get; set; }

		public float Accuracy { get; set; }

		public float AttemptedValue { get; set; }

		public float Delta { get; set; }

		public EntityWeaponAccuracyChangedEvent()
		{
		}

		public EntityWeaponAccuracyChangedEvent(Identity weapon, Identity changeSource, float originalAccuracy, float accuracy, float attemptedValue, float delta)
		{
			this.Weapon = weapon;
			this.ChangeSource = changeSource;
			this.OriginalAccuracy = originalAccuracy;
			this.Accuracy = accuracy;
			this.AttemptedValue = attemptedValue;
			this.Delta = delta;
		}

		public override int GetHashCode()
		{
			return (((((((Weapon == null) ? 0 : Weapon.GetHashCode()) + ((ChangeSource == null) ? 0 : ChangeSource.GetHashCode())) + ((OriginalAccuracy == 0) ? 0 : OriginalAccuracy.GetHashCode())) + ((Accuracy == 0) ? 0 : Accuracy.GetHashCode())) + ((AttemptedValue == 0) ? 0 : AttemptedValue.GetHashCode())) + (((Delta == 0) ? 0 : Delta.GetHashCode())));
		}

		public override bool Equals(object value)
		{
			return Equals(value as EntityWeaponAccuracyChangedEvent);
		}
        
		public bool Equals(EntityWeaponAccuracyChangedEvent other)
		{
			if (other == null)
				return false;
            
			if (ReferenceEquals(this, other))
				return true;

			return object.Equals(Weapon, other.Weapon) && object.Equals(ChangeSource, other.ChangeSource) && object.Equals(OriginalAccuracy, other.OriginalAccuracy) && object.Equals(Accuracy, other.Accuracy) && object.Equals(AttemptedValue, other.AttemptedValue) && object.Equals(Delta, other.Delta);
		}

		public override string ToString()
		{
			return "EntityWeaponAccuracyChangedEvent" + 
				", Weapon: " + Weapon?.ToString() + 
				", ChangeSource: " + ChangeSource?.ToString() + 
				", OriginalAccuracy: " + OriginalAccuracy.ToString() + 
				", Accuracy: " + Accuracy.ToString() + 
				", AttemptedValue: " + AttemptedValue.ToString() + 
				", Delta: " + Delta.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class EntityWeaponCriticalStrikeChanceChangedEvent : IEvent, IEquatable<EntityWeaponCriticalStrikeChanceChangedEvent>
	{
		public Identity Weapon { get; set; }

		public Identity ChangeSource { get; set; }

		public float OriginalCriticalStrikeChance { get; set; }

		public float CriticalStrikeChance { get; set; }

		public float AttemptedValue { get; set; }

		public float Delta { get; set; }

		public EntityWeaponCriticalStrikeChanceChangedEvent()
		{
		}

		public EntityWeaponCriticalStrikeChanceChangedEvent(Identity weapon, Identity changeSource, float originalCriticalStrikeChance, float criticalStrikeChance, float attemptedValue, float delta)
		{
			this.Weapon = weapon;
			this.ChangeSource = changeSource;
			this.OriginalCriticalStrikeChance = originalCriticalStrikeChance;
			this.CriticalStrikeChance = criticalStrikeChance;
			this.AttemptedValue = attemptedValue;
			this.Delta = delta;
		}

		public override int GetHashCode()
		{
			return (((((((Weapon == null) ? 0 : Weapon.GetHashCode()) + ((ChangeSource == null) ? 0 : ChangeSource.GetHashCode())) + ((OriginalCriticalStrikeChance == 0) ? 0 : OriginalCriticalStrikeChance.GetHashCode())) + ((CriticalStrikeChance == 0) ? 0 : CriticalStrikeChance.GetHashCode())) + ((AttemptedValue == 0) ? 0 : AttemptedValue.GetHashCode())) + (((Delta == 0) ? 0 : Delta.GetHashCode())));
		}

		public override bool Equals(object value)
		{
			return Equals(value as EntityWeaponCriticalStrikeChanceChangedEvent);
		}
        
		public bool Equals(EntityWeaponCriticalStrikeChanceChangedEvent other)
		{
			if (other == null)
				return false;
            
			if (ReferenceEquals(this, other))
				return true;

			return object.Equals(Weapon, other.Weapon) && object.Equals(ChangeSource, other.ChangeSource) && object.Equals(OriginalCriticalStrikeChance, other.OriginalCriticalStrikeChance) && object.Equals(CriticalStrikeChance, other.CriticalStrikeChance) && object.Equals(AttemptedValue, other.AttemptedValue) && object.Equals(Delta, other.Delta);
		}

		public override string ToString()
		{
			return "EntityWeaponCriticalStrikeChanceChangedEvent" + 
				", Weapon: " + Weapon?.ToString() + 
				", ChangeSource: " + ChangeSource?.ToString() + 
				", OriginalCriticalStrikeChance: " + OriginalCriticalStrikeChance.ToString() + 
				", CriticalStrikeChance: " + CriticalStrikeChance.ToString() + 
				", AttemptedValue: " + AttemptedValue.ToString() + 
				", Delta: " + Delta.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class EntityWeaponCriticalStrikeDamageMultiplierChangedEvent : IEvent, IEquatable<EntityWeaponCriticalStrikeDamageMultiplierChangedEvent>
	{
		public Identity Weapon { get; set; }

		public Identity ChangeSource { get; set; }

		public float OriginalCriticalStrikeDamageMultiplier { get; set; }

		public float CriticalStrikeDamageMultiplier { get; set; }

		public float AttemptedValue { get; set; }

		public float Delta { get; set; }

		public EntityWeaponCriticalStrikeDamageMultiplierChangedEvent()
		{
		}

		public EntityWeaponCriticalStrikeDamageMultiplierChangedEvent(Identity weapon, Identity changeSource, float originalCriticalStrikeDamageMultiplier, float criticalStrikeDamageMultiplier, float attemptedValue, float delta)
		{
			this.Weapon = weapon;
			this.ChangeSource = changeSource;
			this.OriginalCriticalStrikeDamageMultiplier = originalCriticalStrikeDamageMultiplier;
			this.CriticalStrikeDamageMultiplier = criticalStrikeDamageMultiplier;
			this.AttemptedValue = attemptedValue;
			this.Delta = delta;
		}

		public override int GetHashCode()
		{
			return (((((((Weapon == null) ? 0 : Weapon.GetHashCode()) + ((ChangeSource == null) ? 0 : ChangeSource.GetHashCode())) + ((OriginalCriticalStrikeDamageMultiplier == 0) ? 0 : OriginalCriticalStrikeDamageMultiplier.GetHashCode())) + ((CriticalStrikeDamageMultiplier == 0) ? 0 : CriticalStrikeDamageMultiplier.GetHashCode())) + ((AttemptedValue == 0) ? 0 : AttemptedValue.GetHashCode())) + (((Delta == 0) ? 0 : Delta.GetHashCode())));
		}

		public override bool Equals(object value)
		{
			return Equals(value as EntityWeaponCriticalStrikeDamageMultiplierChangedEvent);
		}
        
		public bool Equals(EntityWeaponCriticalStrikeDamageMultiplierChangedEvent other)
		{
			if (other == null)
				return false;
            
			if (ReferenceEquals(this, other))
				return true;

			return object.Equals(Weapon, other.Weapon) && object.Equals(ChangeSource, other.ChangeSource) && object.Equals(OriginalCriticalStrikeDamageMultiplier, other.OriginalCriticalStrikeDamageMultiplier) && object.Equals(CriticalStrikeDamageMultiplier, other.CriticalStrikeDamageMultiplier) && object.Equals(AttemptedValue, other.AttemptedValue) && object.Equals(Delta, other.Delta);
		}

		public override string ToString()
		{
			return "EntityWeaponCriticalStrikeDamageMultiplierChangedEvent" + 
				", Weapon: " + Weapon?.ToString() + 
				", ChangeSource: " + ChangeSource?.ToString() + 
				", OriginalCriticalStrikeDamageMultiplier: " + OriginalCriticalStrikeDamageMultiplier.ToString() + 
				", CriticalStrikeDamageMultiplier: " + CriticalStrikeDamageMultiplier.ToString() + 
				", AttemptedValue: " + AttemptedValue.ToString() + 
				", Delta: " + Delta.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class EntityWeaponDamageModifierChangedEvent : IEvent, IEquatable<EntityWeaponDamageModifierChangedEvent>
	{
		public Identity Weapon { get; set; }

		public Identity ChangeSource { get; set; }

		public float OriginalDamageModifier { get; set; }

		public float DamageModifier { get; set; }

		public float AttemptedValue { get; set; }

		public float Delta { get; set; }

		public EntityWeaponDamageModifierChangedEvent()
		{
		}

		public EntityWeaponDamageModifierChangedEvent(Identity weapon, Identity changeSource, float originalDamageModifier, float damageModifier, float attemptedValue, float delta)
		{
			this.Weapon = weapon;
			this.ChangeSource = changeSource;
			this.OriginalDamageModifier = originalDamageModifier;
			this.DamageModifier = damageModifier;
			this.AttemptedValue = attemptedValue;
			this.Delta = delta;
		}

		public override int GetHashCode()
		{
			return (((((((Weapon == null) ? 0 : Weapon.GetHashCode()) + ((ChangeSource == null) ? 0 : ChangeSource.GetHashCode())) + ((OriginalDamageModifier == 0) ? 0 : OriginalDamageModifier.GetHashCode())) + ((DamageModifier == 0) ? 0 : DamageModifier.GetHashCode())) + ((AttemptedValue == 0) ? 0 : AttemptedValue.GetHashCode())) + (((Delta == 0) ? 0 : Delta.GetHashCode())));
		}

		public override bool Equals(object value)
		{
			return Equals(value as EntityWeaponDamageModifierChangedEvent);
		}
        
		public bool Equals(EntityWeaponDamageModifierChangedEvent other)
		{
			if (other == null)
				return false;
            
			if (ReferenceEquals(this, other))
				return true;

			return object.Equals(Weapon, other.Weapon) && object.Equals(ChangeSource, other.ChangeSource) && object.Equals(OriginalDamageModifier, other.OriginalDamageModifier) && object.Equals(DamageModifier, other.DamageModifier) && object.Equals(AttemptedValue, other.AttemptedValue) && object.Equals(Delta, other.Delta);
		}

		public override string ToString()
		{
			return "EntityWeaponDamageModifierChangedEvent" + 
				", Weapon: " + Weapon?.ToString() + 
				", ChangeSource: " + ChangeSource?.ToString() + 
				", OriginalDamageModifier: " + OriginalDamageModifier.ToString() + 
				", DamageModifier: " + DamageModifier.ToString() + 
				", AttemptedValue: " + AttemptedValue.ToString() + 
				", Delta: " + Delta.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class EntityWeaponMinimalAttackRangeChangedEvent : IEvent, IEquatable<EntityWeaponMinimalAttackRangeChangedEvent>
	{
		public Identity Weapon { get; set; }

		public Identity ChangeSource { get; set; }

		public float OriginalMinimalAttackRange { get; set; }

		public float MinimalAttackRange { get; set; }

		public float AttemptedValue { get; set; }

		public float Delta { get; set; }

		public EntityWeaponMinimalAttackRangeChangedEvent()
		{
		}

		public EntityWeaponMinimalAttackRangeChangedEvent(Identity weapon, Identity changeSource, float originalMinimalAttackRange, float minimalAttackRange, float attemptedValue, float delta)
		{
			this.Weapon = weapon;
			this.ChangeSource = changeSource;
			this.OriginalMinimalAttackRange = originalMinimalAttackRange;
			this.MinimalAttackRange = minimalAttackRange;
			this.AttemptedValue = attemptedValue;
			this.Delta = delta;
		}

		public override int GetHashCode()
		{
			return (((((((Weapon == null) ? 0 : Weapon.GetHashCode()) + ((ChangeSource == null) ? 0 : ChangeSource.GetHashCode())) + ((OriginalMinimalAttackRange == 0) ? 0 : OriginalMinimalAttackRange.GetHashCode())) + ((MinimalAttackRange == 0) ? 0 : MinimalAttackRange.GetHashCode())) + ((AttemptedValue == 0) ? 0 : AttemptedValue.GetHashCode())) + (((Delta == 0) ? 0 : Delta.GetHashCode())));
		}

		public override bool Equals(object value)
		{
			return Equals(value as EntityWeaponMinimalAttackRangeChangedEvent);
		}
        
		public bool Equals(EntityWeaponMinimalAttackRangeChangedEvent other)
		{
			if (other == null)
				return false;
            
			if (ReferenceEquals(this, other))
				return true;

			return object.Equals(Weapon, other.Weapon) && object.Equals(ChangeSource, other.ChangeSource) && object.Equals(OriginalMinimalAttackRange, other.OriginalMinimalAttackRange) && object.Equals(MinimalAttackRange, other.MinimalAttackRange) && object.Equals(AttemptedValue, other.AttemptedValue) && object.Equals(Delta, other.Delta);
		}

		public override string ToString()
		{
			return "EntityWeaponMinimalAttackRangeChangedEvent" + 
				", Weapon: " + Weapon?.ToString() + 
				", ChangeSource: " + ChangeSource?.ToString() + 
				", OriginalMinimalAttackRange: " + OriginalMinimalAttackRange.ToString() + 
				", MinimalAttackRange: " + MinimalAttackRange.ToString() + 
				", AttemptedValue: " + AttemptedValue.ToString() + 
				", Delta: " + Delta.ToString();
		}
	}
}

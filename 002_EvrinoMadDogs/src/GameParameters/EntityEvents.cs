using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.GameParameters
{
    /// <summary>
    /// A battle event that triggers the abilities and counts down the effects of the entity it
    /// happens to (TacticalCommand.Common.Trigger). Only the members of its kind are set.
    /// </summary>
    public sealed class EntityEvents
    {
        /// <summary>
        /// The ability use that raised a BeforeAbilityUse or AbilityUse event.
        /// </summary>
        public sealed class AbilityUseInfo
        {
            public BattleEntity Target { get; set; }
            public Point TargetPosition { get; set; }
            public string AbilityTemplateId { get; set; }
        }

        public EntityEvent Type { get; private set; }

        /// <summary>
        /// The other party of the event: the victim of a kill, the damaged unit of DamageAbsorbed,
        /// the attacker of a GotHpDamage/GotArmorDamage, the target of an ability use. An ability
        /// triggered by the event acts on it when it has no target of its own.
        /// </summary>
        public BattleEntity Target { get; private set; }

        /// <summary>
        /// Who caused damage or healing.
        /// </summary>
        public BattleEntity Source { get; private set; }

        /// <summary>
        /// Round or turn number, distance moved, or amount of damage or healing.
        /// </summary>
        public float Value { get; private set; }

        /// <summary>
        /// Modifier applied to a damage or healing amount.
        /// </summary>
        public float Modifier { get; private set; }

        /// <summary>
        /// Ability that caused damage or healing.
        /// </summary>
        public string AbilityTemplateId { get; private set; }

        public AbilityUseInfo AbilityUse { get; private set; }

        private EntityEvents(EntityEvent type) { this.Type = type; }

        public static EntityEvents NewBeginingOfRoundEvent(int round) { return new EntityEvents(EntityEvent.BeginingOfRound) { Value = round }; }
        public static EntityEvents NewBeginingOfTurnEvent(int turn) { return new EntityEvents(EntityEvent.BeginingOfTurn) { Value = turn }; }
        public static EntityEvents NewEndOfTurnEvent(int turn) { return new EntityEvents(EntityEvent.EndOfTurn) { Value = turn }; }
        public static EntityEvents NewMoveEvent(int distance) { return new EntityEvents(EntityEvent.Move) { Value = distance }; }
        public static EntityEvents NewKillEvent(BattleEntity victim) { return new EntityEvents(EntityEvent.Kill) { Target = victim }; }
        public static EntityEvents NewDamageAbsorbedEvent(BattleEntity target) { return new EntityEvents(EntityEvent.DamageAbsorbed) { Target = target }; }

        /// <summary>
        /// An attack trigger: BeforeAttack/Attack/AttackHit/AttackMiss/AfterAttack raised on the
        /// attacker (other = its target), BeforeGotHit/GotHit/GotMissed raised on the target
        /// (other = the attacker). Value is the damage, 0 when none.
        /// </summary>
        public static EntityEvents NewAttackEvent(EntityEvent type, BattleEntity other, float damage, string abilityTemplateId)
        {
            return new EntityEvents(type) { Target = other, Value = damage, AbilityTemplateId = abilityTemplateId };
        }

        public static EntityEvents NewGotHpDamageEvent(BattleEntity source, float value, float modifier, string abilityTemplateId, BattleEntity target)
        {
            return new EntityEvents(EntityEvent.GotHpDamage) { Source = source, Value = value, Modifier = modifier, AbilityTemplateId = abilityTemplateId, Target = target };
        }

        public static EntityEvents NewGotArmorDamageEvent(BattleEntity source, float value, float modifier, string abilityTemplateId, BattleEntity target)
        {
            return new EntityEvents(EntityEvent.GotArmorDamage) { Source = source, Value = value, Modifier = modifier, AbilityTemplateId = abilityTemplateId, Target = target };
        }

        public static EntityEvents NewGotHealedEvent(BattleEntity source, float value, float modifier, string abilityTemplateId)
        {
            return new EntityEvents(EntityEvent.GotHealed) { Source = source, Value = value, Modifier = modifier, AbilityTemplateId = abilityTemplateId };
        }

        public static EntityEvents NewBeforeAbilityUseEvent(BattleEntity target, Point targetPosition)
        {
            return new EntityEvents(EntityEvent.BeforeAbilityUse) { Target = target, AbilityUse = new AbilityUseInfo { Target = target, TargetPosition = targetPosition } };
        }

        public static EntityEvents NewAbilityUseEvent(BattleEntity target, Point targetPosition, string abilityTemplateId)
        {
            return new EntityEvents(EntityEvent.AbilityUse) { Target = target, AbilityUse = new AbilityUseInfo { Target = target, TargetPosition = targetPosition, AbilityTemplateId = abilityTemplateId } };
        }

        public override string ToString() { return "EntityEvents, Type: " + this.Type + ", Target: " + this.Target + ", Value: " + this.Value; }
    }
}

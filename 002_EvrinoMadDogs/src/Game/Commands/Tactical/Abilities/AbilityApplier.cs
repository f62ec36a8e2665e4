/*
 * Validates and carries out one use of an ability in a tactical battle. CreateAndCheckThenApply
 * builds an AbilityContext and rejects the use through several checks: template conditions, the
 * caster's effect status, a per-context recursion guard, the target and the reach. It then picks
 * one concrete applier by walking a first-match chain of ability templates, falling back on
 * attack, overwatch or the template's type. Every applier then runs in a fixed order: BeforeApply
 * posts the use event and pays the cost, the subclass's Apply does the work, and AfterApply spends
 * charges, sets cooldowns and posts the result. The protected helpers let subclasses turn the
 * template's effects into effects on the caster, the target, or every visible entity in an impact
 * zone.
 */
namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
  using System;
  using System.Linq;
  using System.Collections.Generic;

  using Artemis.Utils;

  using Utils;
  using Events;
  using Helpers.Tactical;
  using Components.Tactical;

  using Evrino.MadDogs.GameParameters;
  using Artemis;

  /// <summary>
  /// Base for the per-ability appliers; subclasses implement Apply and reach the caster, ability
  /// and template through the shared AbilityContext.
  /// </summary>
  public abstract class AbilityApplier
  {
    /// <summary>
    /// May be null; the use, failed-roll and used events then report Identity.World as the target.
    /// </summary>
    protected readonly BattleEntity target;
    /// <summary>
    /// Taken once in the constructor, so BeforeApply and the failed-roll event report where the
    /// caster stood before Apply ran, while AfterApply reads the live Source.Position.
    /// </summary>
    protected readonly Point casterPosition;
    protected readonly Point targetPosition;
    protected readonly AbilityContext abilityContext;

    protected Ability Ability
    {
      get => this.abilityContext.Ability;
    }
    protected BattleEntity Source
    {
      get => this.abilityContext.Source;
    }
    protected AbilityTemplate AbilityTemplate
    {
      get => this.abilityContext.AbilityTemplate;
    }

    /// <summary>
    /// target may be null, but abilityContext may not, because Source is read through it to fill
    /// casterPosition.
    /// </summary>
    protected AbilityApplier(AbilityContext abilityContext, BattleEntity target, Point targetPosition)
    {
      if(abilityContext == null) throw new ArgumentNullException(nameof(abilityContext));

      this.target = target;
      this.abilityContext = abilityContext;
      this.targetPosition = targetPosition;
      // Must come after abilityContext is assigned, since Source reads it.
      this.casterPosition = this.Source.Position.ToPoint();
    }

    /// <summary>
    /// Returns whether the ability took effect; the value only reaches AfterApply as its successful
    /// flag and does not change what CreateAndCheckThenApply returns.
    /// </summary>
    protected abstract bool Apply(ExecutionContext context);

    #region Applier implementations helper methods

    /// <summary>
    /// Runs before Apply and does four things in order: posts the use event, ends the caster's
    /// overwatch for any non-passive ability, charges action points, and raises the caster's
    /// before-use trigger.
    /// </summary>
    protected virtual void BeforeApply(ExecutionContext context)
    {
      context.Events.Add(new AbilityIsUsedEvent(this.Ability, this.target?.Identity ?? Identity.World,
        this.AbilityTemplate.Id, this.casterPosition, this.targetPosition));

      if (!this.AbilityTemplate.IsPassive())
        TacticalCommand.Common.StopOverwatch(this.Source, this.Ability, context);

      // The cost is always subtracted: Math.Abs makes a cost of 2 and a cost of -2 both take 2
      // action points from the caster's team. With no source or team, the team id falls back to
      // its default value.
      if (this.AbilityTemplate.UseCost != null)
      {
        var cost = this.AbilityTemplate.UseCost.Invoke(this.abilityContext);
        TacticalCommand.Teams.ModifyActionPoints(this.Source?.Team?.Id ?? default, -Math.Abs(cost), context, this.Source?.Identity, this.AbilityTemplate?.Id);
      }

      // Raises the before-use entity event on the caster with the target and target position,
      // before Apply has run.
      TacticalCommand.Common.Trigger(this.Source, EntityEvents.NewBeforeAbilityUseEvent(this.target, this.targetPosition), context);
    }

    /// <summary>
    /// Runs after Apply whether or not it succeeded, so charges, use count and cooldowns are spent
    /// even when Apply reports failure; successful only goes into the final event.
    /// </summary>
    protected virtual void AfterApply(ExecutionContext context, bool successful)
    {
      // Only abilities with a charge count are limited; a count of 3 becomes 2 and the event
      // carries the new value.
      if (this.Ability.Charges.HasValue)
      {
        this.Ability.Charges--;
        context.Events.Add(new AbilityChargeIsUsedEvent(this.Ability, this.Ability.TemplateId, this.Ability.Charges.Value));
      }

      this.Ability.UseCount++;

      // A grouped template sets a cooldown on every ability of the caster in the same group
      // (ordinal name match) whose template cooldown is positive, this one included if it
      // qualifies. The template's own cooldown branch below is then skipped.
      if (!string.IsNullOrEmpty(this.AbilityTemplate.Group))
      {
        foreach (var ability in this.Source.Abilities)
        {
          var abilityTemplate = context.GameData.GetAbilityTemplate(ability.TemplateId);
          if (!abilityTemplate.Cooldown.HasValue || abilityTemplate.Cooldown.Value <= 0) continue;
          if (!string.Equals(this.AbilityTemplate.Group, abilityTemplate.Group, StringComparison.Ordinal)) continue;

          ability.Cooldown = abilityTemplate.Cooldown.Value;
          context.Events.Add(new AbilityIsOnCooldownEvent(ability, ability.TemplateId, ability.Cooldown));
        }
      }
      else if (this.AbilityTemplate.Cooldown.HasValue && this.AbilityTemplate.Cooldown.Value > 0)
      {
        this.Ability.Cooldown = this.AbilityTemplate.Cooldown.Value;
        context.Events.Add(new AbilityIsOnCooldownEvent(this.Ability, this.Ability.TemplateId, this.Ability.Cooldown));
      }

      // The final event uses the caster's current position, which can differ from casterPosition
      // if Apply moved the caster.
      TacticalCommand.Common.Trigger(this.Source, EntityEvents.NewAbilityUseEvent(this.target, this.targetPosition, this.AbilityTemplate.Id), context);
      context.Events.Add(new AbilityHasBeenUsedEvent(this.Ability, this.target?.Identity ?? Identity.World, this.AbilityTemplate.Id,
        this.Source.Position, this.targetPosition, successful));
    }

    /// <summary>
    /// Applies the template's Self-subject effects to the caster; the null override makes the
    /// ability the effect source.
    /// </summary>
    protected void ApplySelfEffects(ExecutionContext context)
    {
      if (context == null) throw new ArgumentNullException(nameof(context));

      ApplyEffectsOnCaster(this.abilityContext, this.AbilityTemplate.AllEffects, null, context);
    }

    /// <summary>
    /// Applies Target-subject effects to this.target; a null source falls back to the ability.
    /// </summary>
    protected void ApplyTargetEffects(Identity abilityIdentity, Identity source, ExecutionContext context)
    {
      ApplyEffectsOnTarget(this.abilityContext, this.target, this.AbilityTemplate.AllEffects, source ?? this.Ability, context);
    }

    /// <summary>
    /// Does nothing when the ability has no impact zone. Otherwise Impact-subject effects hit the
    /// entities in the zone that pass targetFilter; a null filter accepts all of them.
    /// </summary>
    protected void ApplyImpactEffects(Predicate<BattleEntity> targetFilter, Identity source, ExecutionContext context)
    {
      var impactZone = this.Ability.GetImpactZone(context.GameData);
      if (impactZone != null)
      {
        ApplyEffectsOnImpactZone(this.abilityContext, this.targetPosition, this.AbilityTemplate.AllEffects,
          impactZone, this.Ability.ImpactZoneLayer, source ?? this.Ability, targetFilter, context);
      }
    }

    /// <summary>
    /// Rolls with selected success. Adds <see cref="AbilityRollFailedEvent"/> to the context if fails.
    /// </summary>
    /// <returns>Result of the roll.</returns>
    protected bool RollForSuccess(ExecutionContext context)
    {
      // A chance of 1 or more skips the roll and draws no random number.
      if (this.AbilityTemplate.ChanceOfSuccess >= 1.0f) return true;

      var random = context.Random;
      // With ChanceOfSuccess 0.75, a draw of 0.6 succeeds (0.6 <= 0.75), while 0.8 fails and posts
      // the failed-roll event.
      var result = random.NextDouble() <= this.AbilityTemplate.ChanceOfSuccess;

      if (!result) context.Events.Add(new AbilityRollFailedEvent(this.Ability, this.target?.Identity ?? Identity.World, 
        this.AbilityTemplate.Id, this.casterPosition, this.targetPosition));

      return result;
    }

    /// <summary>
    /// Each Self effect gets its value from its own formula, evaluated with the caster as both
    /// source and subject. A formula that fails is logged and skipped, and the remaining effects
    /// still apply.
    /// </summary>
    protected static void ApplyEffectsOnCaster(AbilityContext abilityContext, ReadOnlyList<EffectTemplate> effects,
      Identity effectSourceOverride, ExecutionContext context)
    {
      if (abilityContext == null) throw new ArgumentNullException(nameof(abilityContext));
      if (context == null) throw new ArgumentNullException(nameof(context));

      // A null override makes the ability itself the recorded source of the effects.
      if (effectSourceOverride == null) effectSourceOverride = abilityContext.Ability;

      foreach (var effectTemplate in effects)
      {
        if (effectTemplate.Subject != EffectSubject.Self) continue;

        var effectContext = new EffectContext(abilityContext.Source, abilityContext.Source, abilityContext);
        var value = 0f;
        if (!effectTemplate.Value.TryInvoke(effectContext, out value, context.Log))
        {
          context.Log.Error($"Failed to apply ability's '{abilityContext.Ability.TemplateId}' effect '{effectTemplate.Id}' to entity with id '{abilityContext.Source?.Id}'.");
          continue;
        }

        TacticalCommand.Effects.AddEffect(abilityContext.Source, effectTemplate, value, effectSourceOverride, context);
      }
    }

    /// <summary>
    /// Same loop as ApplyEffectsOnCaster but for Target-subject effects, with target as the
    /// formula's subject and as the recipient.
    /// </summary>
    protected static void ApplyEffectsOnTarget(AbilityContext abilityContext, BattleEntity target, ReadOnlyList<EffectTemplate> effects,
      Identity effectSourceOverride, ExecutionContext context)
    {
      if (abilityContext == null) throw new ArgumentNullException(nameof(abilityContext));
      if (context == null) throw new ArgumentNullException(nameof(context));

      if (effectSourceOverride == null) effectSourceOverride = abilityContext.Ability;

      foreach (var effectTemplate in effects)
      {
        if (effectTemplate.Subject != EffectSubject.Target) continue;

        var effectContext = new EffectContext(abilityContext.Source, target, abilityContext);
        var value = 0f;
        if (!effectTemplate.Value.TryInvoke(effectContext, out value, context.Log))
        {
          context.Log.Error($"Failed to apply ability's '{abilityContext.Ability.TemplateId}' effect '{effectTemplate.Id}' to entity with id '{target?.Id}'.");
          continue;
        }

        TacticalCommand.Effects.AddEffect(target, effectTemplate, value, effectSourceOverride, context);
      }
    }

    /// <summary>
    /// Collects the zone's points around targetPosition and keeps those that TraceVisibility
    /// returns from the target position on the given layer. Impact-subject effects then go to each
    /// non-hidden entity standing on a kept point.
    /// </summary>
    protected static void ApplyEffectsOnImpactZone(AbilityContext abilityContext, Point targetPosition, ReadOnlyList<EffectTemplate> effects,
      ZoneGenerator impactZone, ZoneLayer impactZoneLayer, Identity effectSourceOverride, Predicate<BattleEntity> targetFilter, ExecutionContext context)
    {
      if (abilityContext == null) throw new ArgumentNullException(nameof(abilityContext));
      if (impactZone == null) throw new ArgumentNullException(nameof(impactZone));
      if (context == null) throw new ArgumentNullException(nameof(context));

      if (effectSourceOverride == null) effectSourceOverride = abilityContext.Ability;

      // The caster-to-target direction orients the zone: caster (2,3) and target (5,3) give vector
      // (3,0), and Atan2(3, 0) is π/2.
      var attackVector = targetPosition - abilityContext.Source.Position.ToPoint();

      var gridComponent = context.GameWorld.Tactical.Grid.GetGrid();
      var attackRadians = Math.Atan2((double) attackVector.X, attackVector.Y);
      var impactPoints  = impactZone?.Invoke(targetPosition, (float) attackRadians) ?? new HashSet<Point>();

      // Zone points not returned here are dropped by the intersection below, so an entity there
      // gets no effect even when inside the zone shape.
      var reachablePoints = gridComponent.GetMoveGraph().TraceVisibility(targetPosition, impactPoints, impactZoneLayer);

      // Every entity with a position is wrapped, then filtered down to those on kept points that
      // are not hidden.
      var entityBag = context.GameWorld.World.EntityManager.GetEntities(Aspect.All(typeof(PositionComponent)));
      var entities  = entityBag.Select(t => new BattleEntity(t)).ToList();

      impactPoints.IntersectWith(reachablePoints);
      entities.RemoveAll(t => !impactPoints.Contains(t.Position) || t.IsHidden);
      // Sorting with OrderByPosition fixes the order in which entities receive effects,
      // independent of entity-manager order.
      entities.Sort(BattleEntity.OrderByPosition);

      foreach (var t in entities)
      {
        // targetFilter runs per entity before any effect; a rejected entity gets none.
        if (targetFilter != null && !targetFilter(t)) continue;

        foreach (var effectTemplate in effects)
        {
          if (effectTemplate.Subject != EffectSubject.Impact) continue;

          var effectContext = new EffectContext(abilityContext.Source, t, abilityContext);
          var value = 0f;

          if (!effectTemplate.Value.TryInvoke(effectContext, out value, context.Log))
          {
            context.Log.Error($"Failed to apply ability's '{abilityContext.Ability.TemplateId}' effect " +
              $"'{effectTemplate.Id}' to entity with id '{t?.Id}'.");

            continue;
          }

          TacticalCommand.Effects.AddEffect(t, effectTemplate, value, effectSourceOverride, context);
        }
      }
    }

    #endregion

    /// <summary>
    /// Checks that hold for every use: the template's use condition (run without a log when it has
    /// one or has a base ability), charges, cooldown and the caster's effect status.
    /// </summary>
    public static bool CheckConditions(AbilityContext abilityContext, IServiceProvider serviceProvider)
    {
      if (abilityContext == null) throw new ArgumentNullException(nameof(abilityContext));
      if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

      var abilityTemplate = abilityContext.AbilityTemplate;
      var ability = abilityContext.Ability;

      //This ability prevented by its condition or children ability condition
      if (abilityTemplate.UseCondition != null || abilityTemplate.BaseAbility != null)
      {
        if (!abilityTemplate.CheckUseCondition(abilityContext, null)) return false;
      }

      if (!ability.HasCharges()) return false;
      if (!ability.IsNotOnCooldown()) return false;

      var gameData = serviceProvider.Resolve<GameData>();
      // A caster without effects counts as having no status.
      var effectStatus = abilityContext.Source.Effects?.Status ?? EffectStatus.None;

      var isPassive = abilityTemplate.IsPassive();
      // A passive ability is stopped only while the caster is Broken or Hidden.
      if (isPassive && (effectStatus & (EffectStatus.Broken | EffectStatus.Hidden)) != 0)
        return false;

      var isAttackAbility = abilityTemplate.IsAttackAbility(gameData.BattleSettings.AttackAbilities);
      // Attack abilities are also blocked by Disarmed. If they are neither passive nor utility
      // items, they also reach the last check, so Silenced blocks them too.
      if (isAttackAbility && (effectStatus & (EffectStatus.Stunned | EffectStatus.Taunted | EffectStatus.Hidden | EffectStatus.Disarmed)) != 0)
        return false;

      // Utility items ignore Silenced but not Stunned, Taunted or Hidden.
      var isUtilityItem = ability.IsUtilityItem();
      if (isUtilityItem && (effectStatus & (EffectStatus.Stunned | EffectStatus.Taunted | EffectStatus.Hidden)) != 0)
        return false;

      // Worked case: a passive, non-attack, non-utility ability on a Stunned caster passes.
      // Stunned is not in the passive mask, and this check skips passives.
      if (!isUtilityItem && !isPassive && (effectStatus & (EffectStatus.Stunned | EffectStatus.Silenced | EffectStatus.Taunted | EffectStatus.Hidden)) != 0)
        return false;

      return true;
    }

    /// <summary>
    /// Entry point for one use. Every rejection happens before BeforeApply, so a refused use posts
    /// no events and pays no cost. Returns true once the applier has run, even when Apply itself
    /// reports failure.
    /// </summary>
    public static bool CreateAndCheckThenApply(Ability ability, AbilityTemplate abilityTemplate,
      BattleEntity caster, BattleEntity target, Point targetPosition, EntityEvents entityEvent, 
      ExecutionContext context)
    {
      if (ability == null) throw new ArgumentNullException(nameof(ability));
      if (abilityTemplate == null) throw new ArgumentNullException(nameof(abilityTemplate));
      if (caster == null) throw new ArgumentNullException(nameof(caster));
      if (context == null) throw new ArgumentNullException(nameof(context));

      var abilityContext = new AbilityContext(ability, abilityTemplate, caster, entityEvent);
      // Checked here with the log; CheckConditions may run the same condition again without one.
      if (!abilityTemplate.CheckUseCondition(abilityContext, context.Log)) return false;
      if (!CheckConditions(abilityContext, context)) return false;
      // Last among the checks, so only uses that pass everything else are recorded; a second use
      // of the same Ability instance in one execution context returns false.
      if (!CheckForInfiniteRecursion(ability, context)) return false;

      // A targeted passive uses the given target or the event's target, and aims at that target's
      // position or, lacking a target, the caster's. A self passive aims at the caster.
      if (abilityTemplate.IsPassive())
      {
        if (abilityTemplate.Type == AbilityType.Targeted)
        {
          target = target ?? entityEvent?.Target;
          targetPosition = target?.Position ?? caster.Position;
        }
        else if (abilityTemplate.Type == AbilityType.Self)
        {
          target = caster;
          targetPosition = target.Position;
        }
      }

      // A targeted ability still without a target is refused before any applier is chosen.
      if (abilityTemplate.Type == AbilityType.Targeted && target == null)
        return false;

      var gameData = context.Resolve<GameData>();
      var playcardsHelper = context.Resolve<PlaycardsHelper>();

      // First match wins, so a template descending from several listed abilities gets the earlier
      // applier. Branches that also require target != null fall through when target is null, down
      // to the generic attack, overwatch and type-based appliers.
      AbilityApplier abilityApplier = null;
      if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.DoublePunch) && target != null)
        abilityApplier = new DoubleAttackAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.LastWord))
        abilityApplier = new LastWordAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.BagMolotov))
        abilityApplier = new BagMolotovAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.SustainedFire) && target != null)
        abilityApplier = new SustainedFireAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.CaptureChain) && target != null)
        abilityApplier = new CaptureChainAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.RoundKick))
        abilityApplier = new RoundKickAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.ItemPlaceMine))
        abilityApplier = new PlacePersonnelMineAbilityApplier(abilityContext, targetPosition);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.ItemPlaceTrap))
        abilityApplier = new PlaceSpringtrapAbilityApplier(abilityContext, targetPosition);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.PlantC4))
        abilityApplier = new PlantC4AbilityApplier(abilityContext, targetPosition);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.DetonateC4))
        abilityApplier = new DetonateC4AbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.Fugitives))
        abilityApplier = new FugitivesAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.TacticalRetreat))
        abilityApplier = new FugitivesAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.Castling))
        abilityApplier = new CastlingAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.Barrage))
        abilityApplier = new BarrageAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.DeathRow))
        abilityApplier = new DeathRowAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.CallOldSpirits))
        abilityApplier = new CallOldSpiritsAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.DecreaseEffectDuration))
        abilityApplier = new DecreaseEffectDurationAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.Gambito_passive_remover))
        abilityApplier = new GambitoPassiveRemover(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.AnnaFlameActive))
        abilityApplier = new DecreaseImpactWithDistanceAbilityApplier(abilityContext, targetPosition);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.Bribe))
        abilityApplier = new BribeAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.BribeItselfApplication))
        abilityApplier = new BribeItselfApplicationAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.SavageRush))
        abilityApplier = new SavageRushAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.SuicideAttacks))
        abilityApplier = new SuicideAttacksAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.DonutsOverwatch))
        abilityApplier = new DonutsOverwatchAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.DonutsOverwatchRenewer))
        abilityApplier = new DonutsOverwatchRenewerAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.Main))
        abilityApplier = new MainAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.HolyBullet))
        abilityApplier = new HolyBulletAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.RussianRoulette))
        abilityApplier = new RussianRouletteAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.CarteBlanche))
        abilityApplier = new CarteBlancheAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.PawsAndClaws))
        abilityApplier = new PawsAndClawsAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.C400))
        abilityApplier = new C400AbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.ArmorUp))
        abilityApplier = new ArmorUpAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.Dispell))
        abilityApplier = new DispellAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.Escape))
        abilityApplier = new EscapeAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.MassDispell))
        abilityApplier = new MassDispellAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.RandomImmobility))
        abilityApplier = new RandomImmobilityAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.RefreshCooldown))
        abilityApplier = new RefreshCooldownAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.Swap))
        abilityApplier = new SwapAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.Teleport))
        abilityApplier = new TeleportAbilityApplier(abilityContext, targetPosition);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.MoveToAllyDamageUp))
        abilityApplier = new MoveToAllyDamageUpAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.SwapHp))
        abilityApplier = new SwapHpAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.ReflectDamageTargetPassive))
        abilityApplier = new ReflectDamageTargetPassiveAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.UnlimitedAttack))
        abilityApplier = new UnlimitedAttackAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.UnlimitedAttackPassive))
        abilityApplier = new UnlimitedAttackPassiveAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.UnlimitedMove))
        abilityApplier = new UnlimitedMoveAbilityApplier(abilityContext, target);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.UnlimitedMovePassive))
        abilityApplier = new UnlimitedMovePassiveAbilityApplier(abilityContext);
      else if (abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.TribeLgbt1)
        || abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.TribeLgbt2)
        || abilityTemplate.IsEqualsOrDescendantOf(gameData.Abilities.TribeLgbt3))
        abilityApplier = new TribeLgbtAbilityApplier(abilityContext);
      else if (abilityTemplate.IsAttackAbility(context.GameData.BattleSettings.AttackAbilities) && target != null)
        abilityApplier = new AttackAbilityApplier(abilityContext, target);
      else if (context.GameData.BattleSettings.OvewatchAbilities.Contains(abilityTemplate))
        abilityApplier = new OverwatchAbilityApplier(abilityContext);
      else if (abilityTemplate.Type == AbilityType.Targeted)
        abilityApplier = new TargetedAbilityApplier(abilityContext, target);
      else if (abilityTemplate.Type == AbilityType.Self)
        abilityApplier = new SelfAbilityApplier(abilityContext);
      else if (abilityTemplate.Type == AbilityType.Ground)
        abilityApplier = new GroundAbilityApplier(abilityContext, targetPosition);

      // A template type matching no branch leaves no applier and the use is refused. Ground, self,
      // Barrage and C400 appliers skip CheckTarget; every other applier needs a target the
      // template accepts.
      if(abilityApplier == null) return false;

      else if (!(abilityApplier is GroundAbilityApplier) &&
               !(abilityApplier is SelfAbilityApplier) &&
               !(abilityApplier is BarrageAbilityApplier) &&
               !(abilityApplier is C400AbilityApplier) &&
                 !abilityTemplate.CheckTarget(abilityApplier.abilityContext, target, context.Log))
      {
        return false;
      }

      // The target position must be one of the points PlaycardsHelper reports this ability can be
      // used at by the caster; for a self passive that is the caster's own position.
      var canUsePoints = playcardsHelper.GetAbilityUsePoints(ability, caster);
      if (!canUsePoints.Contains(targetPosition)) return false;

      // Before apply specific behaviour
      abilityApplier.BeforeApply(context);

      // Apply specific behaviour
      var applyResult = abilityApplier.Apply(context);

      // After apply specific behaviour
      abilityApplier.AfterApply(context, applyResult);

      return true;
    }

    /// <summary>
    /// Keeps a reference-equality set of Ability instances under the AbilityRecursion key of the
    /// context's properties, creating it on first use. Add returns false when the instance is
    /// already present, so the same instance cannot be applied twice in one context, even through
    /// nested calls.
    /// </summary>
    private static bool CheckForInfiniteRecursion(Ability ability, ExecutionContext context)
    {
      var abilityRecursions = context.Properties.GetAndCastValueOrDefault<string, object, HashSet<Ability>>("AbilityRecursion");
      if (abilityRecursions == null) 
        context.Properties["AbilityRecursion"] = abilityRecursions = new HashSet<Ability>(ReferenceEqualityComparer<Ability>.Default);
      return abilityRecursions.Add(ability);
    }
  }
}

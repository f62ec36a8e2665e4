/*
 * Builds the scout's AI rule set. It registers tactical actions into four groups, FirstCommon,
 * TargetForAttack, NonTargetForAttack and LastCommon, and defines the scout-specific checks those
 * actions call. Most of those checks test a precondition first, such as the move flag, a safe-row
 * rating, ammunition, team size or health, and return a refusal result when it fails. Otherwise
 * they delegate to a TacticalAlgoritm routine. Post-actions pair with the move flag: attack
 * actions re-enable movement, and move actions disable it and refresh the context's attack and
 * move points. OnStartAction turns movement back on at the start of each action.
 */
using System;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    public class TacticalScout : BaseTactial
    {
        public TacticalScout()
        {
            // Primary targets in this order. The actions ending in _1 and _2, the single-warrior
            // actions and the first simple attack draw their enemy sets from this array, while the
            // _3 and second simple-attack actions use OtherGoals.
            MainGoals = new[] { PlaycardClass.Sniper, PlaycardClass.Killer, PlaycardClass.Solder };

            // Bombardment is the only entry placed in the FirstCommon group.
            AddToGroup(FirstCommon, new TacticalAction { Name = "DoBombardmentAttack()", Description = "Бомбардировка", MainAction = TacticalAlgoritm.DoBombardmentAttack });

            // The first TargetForAttack entry is the static retreat check defined below,
            // registered ahead of the attack entries in this group.
            AddToGroup(TargetForAttack, new TacticalAction { Name = "DoMoveToSafeRowIfEnemyAttacked(target)", Description = "Боец перемещается в безопасную клетку (Атака по ней равна 0)", MainAction = DoMoveToSafeRowIfEnemyAttacked });


            // After an attack on a main-goal enemy, the post-action switches movement back on, so
            // later move actions are not refused with PersonAlreadyMove.
            AddToGroup(TargetForAttack, new TacticalAction { Name = String.Format("DoSimpleAttackAction({0})", MainTargetClass), Description = "Атака целевых объектов", MainAction = (context) => TacticalAlgoritm.DoSimpleAttackAction(context, MainGoals), PostAction = (cmdList, context) => { SetEnabledMove(($"DoSimpleAttackAction({MainTargetClass})")); } });
            // Moving uses up the scout's move for the action, so the post-action disables
            // movement. It then recomputes attack and move points, because both depend on the new
            // position.
            AddToGroup(TargetForAttack, new TacticalAction { Name = String.Format("DoMoveToAttackPosition_1({0})", MainTargetClass), Description = "Перемещение для атаки целевого объекта(1) (когда рядом есть нецелевой)", MainAction = DoMoveToAttackPosition_1, PostAction = (cmdList, context) => { SetDisableMove(($"DoMoveToAttackPosition({MainTargetClass})")); context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints); } });
            AddToGroup(TargetForAttack, new TacticalAction { Name = String.Format("DoSimpleAttackAction({0})", OtherTargetClass), Description = "Атака целевых объектов", MainAction = (context) => TacticalAlgoritm.DoSimpleAttackAction(context, OtherGoals), PostAction = (cmdList, context) => { SetEnabledMove(($"DoSimpleAttackAction({OtherTargetClass})")); } });
            AddToGroup(TargetForAttack, new TacticalAction { Name = "DoSafePositionAndAttack()", Description = "Перемещение в безопасную позицию для атаки", MainAction = TacticalAlgoritm.DoSafePositionAndAttack, PostAction = (cmdList, context) => { SetDisableMove("DoMoveToSafePositionAndAttack()"); } });


            // Reload is listed before the movement entries of the NonTargetForAttack group, while
            // LastCommon holds an unconditional reload.
            AddToGroup(NonTargetForAttack, new TacticalAction { Name = "DoSpecialReloadWeapon_1", Description = "Перезарядка оружия, если < 50% боезапас", MainAction = DoSpecialReloadWeapon_1 });
            AddToGroup(NonTargetForAttack, new TacticalAction { Name = "DoSafePositionAndAttack()", Description = "Перемещение в безопасную позицию для атаки", MainAction = TacticalAlgoritm.DoSafePositionAndAttack, PostAction = (cmdList, context) => { SetDisableMove("DoMoveToSafePositionAndAttack()"); } });

            AddToGroup(NonTargetForAttack, new TacticalAction { Name = String.Format("DoMoveToEnemySafe_1({0})", MainTargetClass), Description = "Перемещение к целевому объекту без атаки", MainAction = DoMoveToEnemySafe_1, PostAction = (cmdList, context) => { SetDisableMove(String.Format("DoMoveToEnemy({0})", MainTargetClass)); context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints); } });
            AddToGroup(NonTargetForAttack, new TacticalAction { Name = String.Format("DoMoveToEnemySafe_2({0})", OtherTargetClass), Description = "Перемещение к нецелевому объекту без атаки", MainAction = DoMoveToEnemySafe_2, PostAction = (cmdList, context) => { SetDisableMove(String.Format("DoMoveToEnemy({0})", OtherTargetClass)); context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints); } });


            AddToGroup(NonTargetForAttack, new TacticalAction { Name = "DoOverwatch (овервотч)", Description = "Боец активирует овервотч", MainAction = DoSpecialOverwatch });
            AddToGroup(NonTargetForAttack, new TacticalAction { Name = String.Format("DoSingleWarior_MoveAT({0})", MainTargetClass), Description = "Перемещение для атаки целевого объекта(1)", MainAction = (context) => DoSingleWarrior(context, MainGoals), PostAction = (cmdList, context) => { context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints); } });
            AddToGroup(NonTargetForAttack, new TacticalAction { Name = string.Format("DoSingleWarriorMoveToEnemy({0})", MainTargetClass), Description = "Перемещение к целевому объекту без атаки", MainAction = (context) => DoSingleWarriorMoveToEnemy(context, MainGoals), PostAction = (cmdList, context) => { context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints); } });

            // Passing null as the second argument leaves the choice of safe row to
            // DoMoveToSafeRow's default handling.
            AddToGroup(NonTargetForAttack, new TacticalAction { Name = "DoMoveToSafeRowForKiller", Description = "Боец перемещается в безопасную клетку (Атака по ней равна 0)", MainAction = context => TacticalAlgoritm.DoMoveToSafeRow(context, null), PostAction = (cmdList, context) => { SetDisableMove("DoMoveToSafeRow"); context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints); } });


            AddToGroup(NonTargetForAttack, new TacticalAction { Name = "DoEvasion (осторожность)", Description = "Боец активирует осторожность", MainAction = DoSafeEvasion });
            AddToGroup(NonTargetForAttack, new TacticalAction { Name = "DoMoveToEvaquation ()", Description = "движется к безопасной клетке", MainAction = DoMoveToEvaquation });

            AddToGroup(NonTargetForAttack, new TacticalAction { Name = String.Format("DoMoveToAttackPosition_2({0})", MainTargetClass), Description = "Перемещение для атаки целевого объекта(1)", MainAction = DoMoveToAttackPosition_2, PostAction = (cmdList, context) => { SetDisableMove(($"DoMoveToAttackPosition({MainTargetClass})")); context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints); } });
            AddToGroup(NonTargetForAttack, new TacticalAction { Name = String.Format("DoMoveToAttackPosition_3({0})", OtherTargetClass), Description = "Перемещение для атаки целевого объекта(1)", MainAction = DoMoveToAttackPosition_3, PostAction = (cmdList, context) => { SetDisableMove(($"DoMoveToAttackPosition({OtherTargetClass})")); context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints); } });

            // This is the only entry in LastCommon and reloads without the safety or half-magazine
            // checks used by DoSpecialReloadWeapon_1.
            AddToGroup(LastCommon, new TacticalAction { Name = "DoReloadWeapon()", Description = "Перезарядка оружия", MainAction = TacticalAlgoritm.ReloadWeapon });
        }

        private ActionResultInfo DoMoveToEvaquation(AiDecisionContext context)
        {
            // This check matches the move checks in the other actions: evacuation is
            // refused when UseMoveAction is false.
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove }; // Категорически нет

            // The rating of the current cell is what IsSafeRow judges. If the scout is already out
            // of danger, no evacuation move is made.
            var rating = MoveFormulas.EvalPointRaiting(context, context.Self.Position);
            if (TacticalAlgoritm.IsSafeRow(context, rating)) //Боец вне опасной области
                return new ActionResultInfo { Result = TacticalResult.EvaquactionNotRequired };

            return TacticalAlgoritm.DoMoveToEvaquation(context);
        }

        private ActionResultInfo DoSafeEvasion(AiDecisionContext context)
        {
            // This is the inverse of the overwatch check: evasion runs only when the current cell
            // is rated unsafe. A safe cell yields SafePointNotFound without any ability being
            // used.
            var rating = MoveFormulas.EvalPointRaiting(context, context.Self.Position);
            if (!TacticalAlgoritm.IsSafeRow(context, rating)) //Нахождение в опасной области допустимо
                return TacticalAlgoritm.DoEvasion(context);

            return new ActionResultInfo { Result = TacticalResult.SafePointNotFound };
        }

        private ActionResultInfo DoSpecialOverwatch(AiDecisionContext context)
        {
            // Overwatch is only activated from a cell that IsSafeRow accepts.
            var rating = MoveFormulas.EvalPointRaiting(context, context.Self.Position);
            if (TacticalAlgoritm.IsSafeRow(context, rating))
                return TacticalAlgoritm.DoOverwatch(context);

            return new ActionResultInfo { Result = TacticalResult.SafePointNotFound };
        }

        private ActionResultInfo DoSpecialReloadWeapon_1(AiDecisionContext context)
        {
            // Reloading is allowed only from a safe cell, and it must also pass the ammunition
            // test below.
            var rating = MoveFormulas.EvalPointRaiting(context, context.Self.Position);
            if (!TacticalAlgoritm.IsSafeRow(context, rating))
                return new ActionResultInfo { Result = TacticalResult.SafePointNotFound };
            var weaponMagazine = context.Self.WeaponMagazine;
            // A missing magazine counts as needing no reload. With Capacity 10, half is 5: with 6
            // shots left the reload is skipped, and with 5 or fewer it goes ahead.
            if (weaponMagazine == null || weaponMagazine.ShotsLeft > weaponMagazine.Capacity / 2)
                return new ActionResultInfo { Result = TacticalResult.WeaponNotRequiredReloaded };

            // Reloading is done as a self ability, looked up by the Reload id in the game data.
            return TacticalAlgoritm.DoExecuteSelfAbility(context, context.GameData.Abilities.Reload.Id);
        }

        private ActionResultInfo DoMoveToAttackPosition_3(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove }; // Категорически нет

            // The payment lambda reads the weapon from the captured outer context rather than ctx,
            // and reserves one weapon use's cost when choosing an attack position against
            // OtherGoals enemies.
            return TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(OtherGoals), useActionPayment: (ctx, entity) => { return AbilityHelper.GetWeapon(context.Self).UseCost; });
        }

        private ActionResultInfo DoMoveToEnemySafe_2(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove }; // Категорически нет

            // GetEnemiesForGoal returns a selector function, which is applied to the context here
            // to get the live list.
            var targets = TacticalAlgoritm.GetEnemiesForGoal(MainGoals)(context);

            // When any main-goal enemy is present, this action declines with FoundPrimaryTarget,
            // leaving those enemies to the main-goal actions.
            if (targets.Count > 0)
                return new ActionResultInfo { Result = TacticalResult.FoundPrimaryTarget };

            // Only positions for which IsSafeRow holds count as acceptable stops when approaching
            // OtherGoals enemies.
            return TacticalAlgoritm.DoMoveToEnemySafe(context, TacticalAlgoritm.GetEnemiesForGoal(OtherGoals), TacticalAlgoritm.IsSafeRow);
        }

        private ActionResultInfo DoMoveToEnemySafe_1(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove }; // Категорически нет

            // This is the same safe approach as in DoMoveToEnemySafe_2, but aimed at MainGoals and
            // without checking for other targets first.
            return TacticalAlgoritm.DoMoveToEnemySafe(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), TacticalAlgoritm.IsSafeRow);
        }

        private ActionResultInfo DoMoveToAttackPosition_2(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove }; // Категорически нет

            // This differs from DoMoveToAttackPosition_1 in two ways. It reserves one weapon use's
            // cost instead of half the maximum action points, and it restricts candidate positions
            // with IsSafeRow.
            return TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), useActionPayment: (ctx, entity) => { return AbilityHelper.GetWeapon(context.Self).UseCost; }, isSafeRowFunc: TacticalAlgoritm.IsSafeRow);
        }

        private ActionResultInfo DoMoveToAttackPosition_1(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove }; // Категорически нет

            // The reserve is half the maximum action points, with no safety filter. For example, a
            // maximum of 12 keeps 6 points back for the attack.
            return TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), useActionPayment: (ctx, entity) => { return ctx.Self.Activity.MaxActionPoints / 2; });
        }

        private ActionResultInfo DoSingleWarriorMoveToEnemy(AiDecisionContext context, PlaycardClass[] goals)
        {
            // This applies only when Friends holds exactly one entry and health is full.
            // AggressiveMode bypasses both this check and the health check.
            if (context.Friends.Count != 1 && !context.AggressiveMode)
                return new ActionResultInfo { Result = TacticalResult.PersonIsNotOne }; // Категорически нет
            if (context.Self.Health.HitPoints < context.Self.Health.MaxHitPoints && !context.AggressiveMode)
                return new ActionResultInfo { Result = TacticalResult.HealthIsNotFull }; // Категорически нет


            // The null third argument means no row-safety predicate is given, unlike the
            // DoMoveToEnemySafe variants.
            return TacticalAlgoritm.DoMoveToEnemy(context, TacticalAlgoritm.GetEnemiesForGoal(goals), null);
        }

        private ActionResultInfo DoSingleWarrior(AiDecisionContext context, PlaycardClass[] mainGoals)
        {
            if (context.Friends.Count != 1 && !context.AggressiveMode)
                return new ActionResultInfo { Result = TacticalResult.PersonIsNotOne }; // Категорически нет
            if (context.Self.Health.HitPoints < context.Self.Health.MaxHitPoints && !context.AggressiveMode)
                return new ActionResultInfo { Result = TacticalResult.HealthIsNotFull }; // Категорически нет

            // This has the same gates as DoSingleWarriorMoveToEnemy, but the scout moves to an
            // attack position keeping one weapon use's cost in reserve, instead of just
            // approaching.
            return TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(mainGoals), useActionPayment: (ctx, entity) => { return AbilityHelper.GetWeapon(context.Self).UseCost; });
        }

        /// <summary>
        /// This is static, and it is used directly as a MainAction in the TargetForAttack group.
        /// </summary>
        public static ActionResultInfo DoMoveToSafeRowIfEnemyAttacked(AiDecisionContext context)
        {
            var rating = MoveFormulas.EvalPointRaiting(context, context.Self.Position);
            if (TacticalAlgoritm.IsSafeRow(context, rating))
                return new ActionResultInfo { Result = (TacticalResult.PositionIsSafe) };

            // The scout retreats only when its action points are low. For example, with a maximum
            // of 20 the quarter is 5: 4 points triggers the move and 6 returns ADGreat25percents.
            // With a maximum of 12 the quarter is 3, so 3 points still triggers the move because 3
            // is below 4.
            if (context.Self.Activity.ActionPoints < context.Self.Activity.MaxActionPoints / 4 || context.Self.Activity.ActionPoints < 4)
            {
                var res = TacticalAlgoritm.DoMoveToSafeRow(context, null);
                // If the retreat leaves more free points than one weapon use costs, the result
                // reported is ActionGreatForCostWeapon instead of the move's own result.
                if (res.FreePoint > AbilityHelper.GetWeapon(context.Self).UseCost)
                    return new ActionResultInfo { Result = TacticalResult.ActionGreatForCostWeapon };
                return res;
            }
            else
                return new ActionResultInfo { Result = TacticalResult.ADGreat25percents };
        }

        protected override void OnStartAction()
        {
            // Base setup runs first, then the move flag is re-enabled, so the scout starts each
            // action free to move.
            base.OnStartAction();
            SetEnabledMove("TacticalScout-OnStartAction()");
        }
    }
}

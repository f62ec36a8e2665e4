/*
 * Configures the AI for one fighter type by filling two action lists, TargetForAttack and
 * NonTargetForAttack, with TacticalAction entries that each return an ActionResultInfo. Most
 * entries hand off to TacticalAlgoritm helpers, narrowed by MainGoals (Sniper and Solder),
 * OtherGoals or an explicit class list. Move entries share one flag: every local move helper
 * returns PersonAlreadyMove when UseMoveAction is false. Their PostActions call SetDisableMove and
 * then refresh the context's attack and move points, and OnStartAction calls SetEnabledMove.
 * Several helpers only act when exactly one friend or exactly one enemy remains.
 */
using System;
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.GameParameters;
namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    /// <summary>
    /// Holds no fields of its own; goals, flags and the action groups come from BaseTactial.
    /// </summary>
    public class TacticalKiller : BaseTactial
    {
        public TacticalKiller()
        {
            // MainGoals is used by the helpers below, so it is set before any action is added.
            MainGoals = new PlaycardClass[] {
                PlaycardClass.Sniper, PlaycardClass.Solder
            };

            #region 1.TacticalTrooper.TargetForAttack
            #region TacticalTrooper.TargetForAttack
            #region 1.1.TargetForAttack/OnlyAttack
            // Attacks any class, but only in a one-on-one style situation or aggressive mode (see
            // the helper).
            AddToGroup(TargetForAttack, new TacticalAction() {
                Name = "DoSimpleAttackAction_SingleWarrior_1()",
                Description = "Атака целевых объектов",
                MainAction = DoSimpleAttackAction_SingleWarrior_1
            });
            #endregion

            #region 1.2.TargetForAttack/Attack+Move
            // Retreat to a safe cell, with early exits for low health and spare points.
            AddToGroup(TargetForAttack, new TacticalAction() {
                Name = "DoMoveToSafeRowForKiller",
                Description = "Боец перемещается в безопасную клетку (Атака по ней равна 0)",
                MainAction = DoMoveToSafeRowForKiller,
                PostAction = (cmdList, context) => {
                    // The label passed here differs from the action name; only the call to
                    // SetDisableMove matters to the flag.
                    SetDisableMove("DoMoveToSafeRow");
                    // A move changes which cells can be attacked and how many points remain, so
                    // both are recomputed before the next action is judged.
                    context.UpdateContext(
                        UpdateTarget.AttackPoints
                        | UpdateTarget.MovePoints
                    );
                }
            });
            // The name shows MainTargetClass, but the goals passed are MainGoals.
            AddToGroup(TargetForAttack, new TacticalAction() {
                Name = $"DoSimpleAttackAction({MainTargetClass})",
                Description = "Атака целевых объектов",
                MainAction = context => TacticalAlgoritm.DoSimpleAttackAction(context, MainGoals)
            });
            // Same taser entry as in NonTargetForAttack: Tank, Housebreaker, Killer and Scout are
            // hit in either group.
            AddToGroup(TargetForAttack, new TacticalAction() {
                Name = "DoTaserAttackAction()",
                Description = "Атака целевых объектов",
                MainAction = context => TacticalAlgoritm.DoTaserAttackAction(context,
                PlaycardClass.Tank,
                PlaycardClass.Housebreaker,
                PlaycardClass.Killer,
                PlaycardClass.Scout)
            });
            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = "DoTaserAttackAction()",
                Description = "Атака целевых объектов",
                MainAction = context => TacticalAlgoritm.DoTaserAttackAction(context,
                PlaycardClass.Tank,
                PlaycardClass.Housebreaker,
                PlaycardClass.Killer,
                PlaycardClass.Scout)
            });
            // Moves toward a main goal while holding back half the maximum action points (see
            // DoMoveToAttackPosition_2).
            AddToGroup(TargetForAttack, new TacticalAction() {
                Name = $"DoMoveToAttackPosition_2({MainTargetClass})",
                Description = "Перемещение для атаки целевого объекта(1) (когда рядом есть нецелевой)",
                MainAction = DoMoveToAttackPosition_2,
                PostAction = (cmdList, context) => {
                    SetDisableMove($"DoMoveToAttackPosition({MainTargetClass})");
                    context.UpdateContext(
                        UpdateTarget.AttackPoints
                        | UpdateTarget.MovePoints
                    );
                }
            });

            // Fallback attack on OtherGoals once the main-goal entries above it have been added.
            AddToGroup(TargetForAttack, new TacticalAction() {
                Name = $"DoSimpleAttackAction({OtherTargetClass})",
                Description = "Атака любых объектов рядом",
                MainAction = context => TacticalAlgoritm.DoSimpleAttackAction(context, OtherGoals)
            });
            #endregion
            #endregion
            #endregion

            #region 2.TacticalTrooper.NonTargetForAttack
            #region 2.1.SmokeroAction
            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = "DoSmoko",
                Description = "Джек Тореннтс курит",
                MainAction = TacticalAlgoritm.DoSmokoAction
            });

            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = "DoVendigo",
                Description = "Применяем вендиго для всех",
                MainAction = TacticalAlgoritm.DoVendigo
            });
            #endregion

            #region 2.2.WarriorAction
            // Takes TacticalAlgoritm.DoCannibal as a method group, so it receives the same context
            // as any MainAction.
            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = "DoCannibal()",
                Description = "Активация каннибализма",
                MainAction = TacticalAlgoritm.DoCannibal
            });
            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = $"DoMoveToAttackPosition_1({MainTargetClass})",
                Description = "Перемещение для атаки целевого объекта(1)",
                MainAction = DoMoveToAttackPosition_1,
                PostAction = (cmdList, context) => {
                    SetDisableMove($"DoMoveToAttackPosition({MainTargetClass})");
                    context.UpdateContext(
                        UpdateTarget.AttackPoints
                        | UpdateTarget.MovePoints
                    );
                }
            });
            // Passes every PlaycardClass value, so any enemy class counts as a goal when this
            // fires.
            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = $"DoSingleWarrior_1({OtherTargetClass})",
                Description = "Перемещение для атаки целевого объекта(1)",
                MainAction = context => DoSingleWarrior_1(context, (PlaycardClass[])Enum.GetValues(typeof(PlaycardClass))),
                PostAction = (cmdList, context) => {
                    SetDisableMove("DoSingleWarrior_1()");
                    context.UpdateContext(
                        UpdateTarget.AttackPoints
                        | UpdateTarget.MovePoints
                    );
                }
            });

            // Moves toward any enemy under the same one-friend-or-one-enemy or aggressive gate as
            // the attack in 1.1.
            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = $"DoSingleWarrior_Move_1({OtherTargetClass})",
                Description = "Перемещение для атаки целевого объекта(1)",
                MainAction = context => DoSingleWarrior_Move_1(context),
                PostAction = (cmdList, context) => {
                    SetDisableMove("DoSingleWarrior_Move_1()");
                    context.UpdateContext(
                        UpdateTarget.AttackPoints
                        | UpdateTarget.MovePoints
                    );
                }
            });
            // Approaches a main goal but only through cells accepted by IsSafeRow.
            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = $"DoMoveToEnemySafe_3({MainTargetClass})",
                Description = "Перемещение к целевому объекту без атаки",
                MainAction = DoMoveToEnemySafe_3,
                PostAction = (cmdList, context) => {
                    SetDisableMove($"DoMoveToEnemy({MainTargetClass})");
                    context.UpdateContext(
                        UpdateTarget.AttackPoints
                        | UpdateTarget.MovePoints
                    );
                }
            });
            // Approaches an OtherGoals target safely, unless a main goal is already visible.
            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = $"DoMoveToEnemySafe_4({OtherTargetClass})",
                Description = "Перемещение к нецелевому объекту без атаки",
                MainAction = DoMoveToEnemySafe_4,
                PostAction = (cmdList, context) => {
                    SetDisableMove($"DoMoveToEnemy({OtherTargetClass})");
                    context.UpdateContext(
                        UpdateTarget.AttackPoints
                        | UpdateTarget.MovePoints
                    );
                }
            });

            #endregion

            #region 2.3.TroopAction
            // Retreats toward a safe cell, picked with MainGoals in mind.
            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = "DoMoveToSafeRow_5 (Отступление)",
                Description = "Боец перемещается в безопасную клетку (Атака по ней равна 0)",
                MainAction = DoMoveToSafeRow_5,
                PostAction = (cmdList, context) => {
                    SetDisableMove("DoMoveToSafeRow (Отступление)");
                    context.UpdateContext(
                        UpdateTarget.AttackPoints
                        | UpdateTarget.MovePoints
                    );
                }
            });
            // Evasion and overwatch carry no PostAction, so they leave the move flag and context
            // untouched.
            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = "DoEvasion (осторожность)",
                Description = "Боец активирует осторожность",
                MainAction = TacticalAlgoritm.DoEvasion
            });
            AddToGroup(NonTargetForAttack, new TacticalAction() {
                Name = "DoOverwatch (овервотч)",
                Description = "Боец активирует овервотч",
                MainAction = TacticalAlgoritm.DoOverwatch
            });
            #endregion
            #endregion
        }
        #region 1.TacticalTrooper.TargetForAttack
        #region 1.1.TargetForAttack/OnlyAttack
        #endregion

        #region 1.2.TargetForAttack/Attack+Move
        ActionResultInfo DoSimpleAttackAction_SingleWarrior_1(AiDecisionContext context)
        {
            // By De Morgan this is Friends.Count == 1 || Enemies.Count == 1, or aggressive mode.
            // Example: 1 friend and 3 enemies attacks; 2 friends and 3 enemies without aggression
            // returns None.
            if (!(context.Friends.Count != 1 && context.Enemies.Count != 1) || context.AggressiveMode)
                return TacticalAlgoritm.DoSimpleAttackAction(context,
                (PlaycardClass[])Enum.GetValues(typeof(PlaycardClass))
                );
            return new ActionResultInfo() { Result = TacticalResult.None };
        }
        #endregion
        #endregion

        #region 2.TacticalTrooper.NonTargetForAttack
        #region 2.1.SmokeroAction
        #endregion

        #region 2.2.WarriorAction

        /// <summary>
        /// Returns PersonAlreadyMove when the move flag is off, None when the gate fails, otherwise
        /// the result of moving toward any enemy.
        /// </summary>
        ActionResultInfo DoSingleWarrior_Move_1(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo() { Result = TacticalResult.PersonAlreadyMove };
            if (!(context.Friends.Count != 1 && context.Enemies.Count != 1) || context.AggressiveMode)
            {
                // The selector passes the whole enemy list, so no class filter applies, and the
                // last argument is null.
                var result = TacticalAlgoritm.DoMoveToEnemy(context, ctx => ctx.Enemies, null);
                return result;
            }
            return new ActionResultInfo() { Result = TacticalResult.None };
        }
        #endregion

        #region 2.3.TroopAction
        #region 2.3.1.Мирные действия
        /// <summary>
        /// Checks only the move flag and then delegates with MainGoals.
        /// </summary>
        ActionResultInfo DoMoveToSafeRow_5(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo() { Result = TacticalResult.PersonAlreadyMove };
            return TacticalAlgoritm.DoMoveToSafeRow(context, MainGoals);
        }
        #endregion

        #region 2.3.2.Охотничий кодекс
        ActionResultInfo DoMoveToEnemySafe_4(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo() { Result = TacticalResult.PersonAlreadyMove };
            // Any visible main-goal enemy stops this move and reports FoundPrimaryTarget, leaving
            // that target to the main-goal entries.
            var Goals = TacticalAlgoritm.GetEnemiesForGoal(MainGoals).Invoke(context);
            if (Goals.Count > 0)
                return new ActionResultInfo() { Result = TacticalResult.FoundPrimaryTarget };
            // Only reached when no main goal is visible; moves toward OtherGoals through cells
            // that IsSafeRow accepts.
            return TacticalAlgoritm.DoMoveToEnemySafe(context, TacticalAlgoritm.GetEnemiesForGoal(OtherGoals), TacticalAlgoritm.IsSafeRow);
        }
        /// <summary>
        /// Unlike DoMoveToEnemySafe_4, this does not check for other targets first.
        /// </summary>
        ActionResultInfo DoMoveToEnemySafe_3(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo() { Result = TacticalResult.PersonAlreadyMove };
            return TacticalAlgoritm.DoMoveToEnemySafe(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), TacticalAlgoritm.IsSafeRow);
        }
        #endregion

        #region 2.3.3.Выполнить шаг
        ActionResultInfo DoMoveToAttackPosition_2(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo() { Result = TacticalResult.PersonAlreadyMove };

            // The per-target value is half of MaxActionPoints, rounded down by integer division: a
            // maximum of 7 gives 3.
            return TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), (ctx, entity) => (int?)(ctx.Self.Activity.MaxActionPoints / 2), null);
        }

        /// <summary>
        /// Has no move-flag check of its own, so it runs even after a move; its PostAction still
        /// disables moving.
        /// </summary>
        ActionResultInfo DoSingleWarrior_1(AiDecisionContext context, PlaycardClass[] goals)
        {
            // Same gate as DoSimpleAttackAction_SingleWarrior_1 minus aggressive mode: exactly one
            // friend or exactly one enemy.
            if (context.Friends.Count == 1 || context.Enemies.Count == 1)
            {
                // Passes 0 as the per-target value, unlike the half-points and weapon-cost
                // variants.
                var result = TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(goals), (ctx, entity) => (int?)0, null);
                return result;
            }
            return new ActionResultInfo() { Result = TacticalResult.None };
        }

        ActionResultInfo DoMoveToAttackPosition_1(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo() { Result = TacticalResult.PersonAlreadyMove };
            // Runs only when current points equal exactly half the maximum, rounded down. With a
            // maximum of 6, only 3 points pass; 4 or 2 return None.
            if (context.Self.Activity.ActionPoints != context.Self.Activity.MaxActionPoints / 2)
                return new ActionResultInfo() { Result = TacticalResult.None };

            // The per-target value is the current weapon's UseCost, and target cells must pass
            // IsSafeRow.
            var result = TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals),
                (ctx, entity) => (int?)AbilityHelper.GetWeapon(context.Self).UseCost, TacticalAlgoritm.IsSafeRow);
            return result;
        }

        #endregion
        #endregion
        #endregion
        /// <summary>
        /// Retreats only when health is at least 20 percent; after moving it can report that enough
        /// points remain to fire.
        /// </summary>
        ActionResultInfo DoMoveToSafeRowForKiller(AiDecisionContext context)
        {
            // Integer percent rounded down: 15 of 80 hit points gives 18, which is below 20, so
            // the unit returns ADGreat25percents without moving.
            int self = context.Self.Health.HitPoints * 100 / context.Self.Health.MaxHitPoints;
            if (self < 20)
                return new ActionResultInfo() { Result = TacticalResult.ADGreat25percents };
            // A null goal list is passed here, whereas DoMoveToSafeRow_5 passes MainGoals.
            var result = TacticalAlgoritm.DoMoveToSafeRow(context, null);
            // Strictly greater: with FreePoint 4 and UseCost 3 the move result is replaced by a
            // bare ActionGreatForCostWeapon, but with FreePoint 3 the move result itself is
            // returned.
            if (result.FreePoint > AbilityHelper.GetWeapon(context.Self).UseCost)
                return new ActionResultInfo() { Result = TacticalResult.ActionGreatForCostWeapon };
            return result;
        }

        /// <summary>
        /// Runs the base start logic first, then turns moving back on for the new action.
        /// </summary>
        protected override void OnStartAction()
        {
            base.OnStartAction();
            SetEnabledMove("TacticalKiller-OnStartAction()");
        }
    }
}

/*
 * Maps each fighter class to a ready AI tactic object and defines the Housebreaker tactic, which
 * is also used for the None class. The Housebreaker constructor fills the TargetForAttack and
 * NonTargetForAttack groups with attack and movement actions. Each MainAction ends in a
 * TacticalAlgoritm call unless a guard returns first. Attack PostActions call SetEnabledMove,
 * while move PostActions call SetDisableMove and then ask the context to recompute attack and move
 * points. Movement methods refuse to run once UseMoveAction is false.
 */
using System.Collections.Generic;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    public class TacticalHelper
    {
        /// <summary>
        /// Filled once by the static constructor and only read by GetTactical, so a class always
        /// gets back the same tactic instance, shared by every caller that asks for it.
        /// </summary>
        private static readonly Dictionary<PlaycardClass, IPlayerAi> Tacticals;
        static TacticalHelper()
        {

            // Dictionary.Add throws on a duplicate key, so each class may appear only once; a
            // duplicate would make the static constructor fail and leave TacticalHelper unusable.
            Tacticals = new Dictionary<PlaycardClass, IPlayerAi>();
            // None and Housebreaker get two separate TacticalHousebreaker objects, so a fighter
            // with no class runs Housebreaker behaviour without sharing an instance with real
            // Housebreakers.
            Tacticals.Add(PlaycardClass.None, new TacticalHousebreaker());
            Tacticals.Add(PlaycardClass.Housebreaker, new TacticalHousebreaker());
            Tacticals.Add(PlaycardClass.Scout, new TacticalScout());
            Tacticals.Add(PlaycardClass.Tank, new TacticalTank());
            Tacticals.Add(PlaycardClass.Killer, new TacticalKiller());
            Tacticals.Add(PlaycardClass.Solder, new TacticalSolder());
            Tacticals.Add(PlaycardClass.Sniper, new TacticalSniper());

        }

        /// <summary>
        /// Returns null rather than throwing for any PlaycardClass value not registered above,
        /// because TryGetValue leaves result at its default; callers must handle null.
        /// </summary>
        public static IPlayerAi GetTactical(PlaycardClass className)
        {
            IPlayerAi result;
            Tacticals.TryGetValue(className, out result);
            return result;
        }
    }

    public class TacticalHousebreaker : BaseTactial
    {
        public TacticalHousebreaker()
        {
            // MainGoals is set before the actions are added, but the attack and move methods read
            // MainGoals when they run, not when they are registered.
            MainGoals = new[] { PlaycardClass.Killer, PlaycardClass.Scout, PlaycardClass.Sniper, PlaycardClass.Solder };


            // Для действия DoAttackGoalObjects
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = "DoRoundKick",
                Description = "Атака размашистым ударом",
                MainAction = DoRoundKickAction,
                PostAction = (cmdList, context) => SetEnabledMove("DoRoundKick")
            });


            // The Name string is formatted once here from MainTargetClass, while the PostAction
            // lambda formats its string again each time it runs, reading MainTargetClass at that
            // moment.
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = string.Format("DoSimpleAttackAction({0})", MainTargetClass),
                Description = "Атака целевых объектов",
                MainAction = DoAttackGoalObjects,
                PostAction = (cmdList, context) => SetEnabledMove(string.Format("DoSimpleAttackAction({0})", MainTargetClass))
            });
            // Taser attack, placed after the plain attack on main goals.
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = string.Format("DoTaserAttack({0})", MainTargetClass),
                Description = "Атака целевых объектов тазером",
                MainAction = DoAttackTaserGoalObjects,
                PostAction = (cmdList, context) => SetEnabledMove(string.Format("DoTaserAttack({0})", MainTargetClass))
            });
            // The same move is registered as separate TacticalAction objects in TargetForAttack
            // and NonTargetForAttack. After moving, the PostAction calls SetDisableMove and then
            // asks the context to recompute attack and move points, combining the two UpdateTarget
            // flags with a bitwise OR.
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = string.Format("DoMoveToAttackPosition({0})", MainTargetClass),
                Description = "Перемещение для атаки целевого объекта(2) (когда рядом есть нецелевой)",
                MainAction = DoMoveToAttackPositionWithGoal,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove(string.Format("DoMoveToAttackPosition({0})", MainTargetClass));
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

            // NonTargetForAttack copy of the move above, with the same MainAction and PostAction.
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = string.Format("DoMoveToAttackPosition({0})", MainTargetClass),
                Description = "Перемещение для атаки целевого объекта(2) (когда рядом есть нецелевой)",
                MainAction = DoMoveToAttackPositionWithGoal,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove(string.Format("DoMoveToAttackPosition({0})", MainTargetClass));
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

            // Attacks OtherGoals instead of MainGoals, still through DoSimpleAttackAction.
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = string.Format("DoSimpleAttackAction({0})", OtherTargetClass),
                Description = "Атака любых объектов рядом",
                MainAction = DoAttackOtherGoalObjects,
                PostAction = (cmdList, context) => SetEnabledMove(string.Format("DoTaserAttack({0})", MainTargetClass))
            });
            // Differs from the earlier move to an attack position only in its method,
            // DoMoveToAttackWithGoal, which passes 1 instead of 2 to GetPointsForAttack.
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = string.Format("DoMoveToAttackPosition({0})", MainTargetClass),
                Description = "Перемещение для атаки целевого объекта(1)",
                MainAction = DoMoveToAttackWithGoal,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove(string.Format("DoMoveToAttackPosition({0})", MainTargetClass));
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = string.Format("DoMoveToAttackPosition({0})", MainTargetClass),
                Description = "Перемещение для атаки целевого объекта(1)",
                MainAction = DoMoveToAttackWithGoal,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove(string.Format("DoMoveToAttackPosition({0})", MainTargetClass));
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

            // Counterpart aimed at OtherGoals; its PostAction name uses OtherTargetClass.
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = string.Format("DoMoveToAttackPosition({0})", OtherTargetClass),
                Description = "Перемещение для атаки нецелевого объекта(1)",
                MainAction = DoMoveToAttackPositionWithOtherGoal,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove(string.Format("DoMoveToAttackPosition({0})", OtherTargetClass));
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = string.Format("DoMoveToAttackPosition({0})", OtherTargetClass),
                Description = "Перемещение для атаки нецелевого объекта(1)",
                MainAction = DoMoveToAttackPositionWithOtherGoal,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove(string.Format("DoMoveToAttackPosition({0})", OtherTargetClass));
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

            // Moves toward a main-goal enemy without requiring an attack position, through
            // DoMoveToEnemy; this action is registered only in NonTargetForAttack.
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = string.Format("DoMoveToEnemy({0})", MainTargetClass),
                Description = "Перемещение к целевому объекту без атаки",
                MainAction = DoMoveToEnemyWithGoal,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove(string.Format("DoMoveToEnemy({0})", MainTargetClass));
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });
            // OtherGoals counterpart of the move toward an enemy, also registered only in
            // NonTargetForAttack.
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = string.Format("DoMoveToEnemy({0})", OtherTargetClass),
                Description = "Перемещение к нецелевому объекту без атаки",
                MainAction = DoMoveToEnemyWithOtherGoal,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove(string.Format("DoMoveToEnemy({0})", OtherTargetClass));
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

        }

        /// <summary>
        /// Passes null where the other attack methods pass a goal list, and picks the taser by its
        /// ability id from the game data.
        /// </summary>
        private ActionResultInfo DoAttackTaserGoalObjects(AiDecisionContext context)
        {
            return TacticalAlgoritm.AbilityAttackTo(context, null, context.GameData.Abilities.ItemTaser.Id);
        }

        private ActionResultInfo DoMoveToEnemyWithOtherGoal(AiDecisionContext context)
        {
            // When UseMoveAction is false nothing is computed, and PersonAlreadyMove is returned
            // with no commands; every move method below uses the same guard.
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            var getWayResult = TacticalAlgoritm.DoMoveToEnemy(context, TacticalAlgoritm.GetEnemiesForGoal(OtherGoals), null);
            return getWayResult;
        }

        private ActionResultInfo DoMoveToEnemyWithGoal(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            // Targets MainGoals; the method above is identical except that it uses OtherGoals.
            var getWayResult = TacticalAlgoritm.DoMoveToEnemy(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), null);
            return getWayResult;
        }

        private ActionResultInfo DoMoveToAttackPositionWithOtherGoal(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            // Same call as DoMoveToAttackWithGoal, but the enemy list comes from OtherGoals.
            var resultMove = TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(OtherGoals), TacticalAlgoritm.GetPointsForAttack(1), null);
            return resultMove;
        }

        private ActionResultInfo DoMoveToAttackWithGoal(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            var resultMove = TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), TacticalAlgoritm.GetPointsForAttack(1), null);
            return resultMove;
        }

        private ActionResultInfo DoMoveToAttackPositionWithGoal(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            // The only difference from DoMoveToAttackWithGoal is the argument 2 given to
            // GetPointsForAttack.
            var resultMove = TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), TacticalAlgoritm.GetPointsForAttack(2), null);
            return resultMove;
        }

        private ActionResultInfo DoAttackGoalObjects(AiDecisionContext context)
        {
            // Plain attack limited to enemies of the MainGoals classes.
            var result = TacticalAlgoritm.DoSimpleAttackAction(context, MainGoals);
            return result;
        }

        private ActionResultInfo DoAttackOtherGoalObjects(AiDecisionContext context)
        {
            // Plain attack limited to enemies of the OtherGoals classes.
            var result = TacticalAlgoritm.DoSimpleAttackAction(context, OtherGoals);
            return result;
        }

        //Выполним "DoRoundKickAction" на себя, если противников в зоне атаки больше 1
        private ActionResultInfo DoRoundKickAction(AiDecisionContext context)
        {
            // Fails with AbilityNotFound before any range check when the fighter lacks the
            // ability; the Description then carries both the ability id and the fighter's
            // TemplateId.
            string abilityRoundKickId = context.GameData.Abilities.RoundKick.Id;
            if (!context.Self.HasAbility(abilityRoundKickId))
                return new ActionResultInfo { Result = TacticalResult.AbilityNotFound, Description = $"Ability {abilityRoundKickId} not found {context.Self.TemplateId}" };

            // Counts enemies within attack range of the fighter's current position: one enemy
            // gives MoreTargetsNeededForAbility, while two or more cause the ability to be used on
            // the fighter itself.
            var targets = context.GetEnemyAtAttackRange(context.Self.Position);
            if (!(targets.Count > 1))
                return new ActionResultInfo { Result = TacticalResult.MoreTargetsNeededForAbility };

            var result = TacticalAlgoritm.DoUseSelfAbility(context, abilityRoundKickId);
            return result;
        }

        protected override void OnStartAction()
        {
            // The base start logic runs first, and only then is SetEnabledMove called with a label
            // naming this method.
            base.OnStartAction();
            SetEnabledMove("TacticalHousebreaker-OnStartAction()");
        }
    }
}

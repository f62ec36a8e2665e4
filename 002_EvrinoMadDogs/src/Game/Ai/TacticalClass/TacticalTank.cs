/*
 * Sets up the tank's decision list. The constructor fixes the preferred target classes and
 * registers named actions into the base FirstCommon, TargetForAttack, NonTargetForAttack and
 * LastCommon groups through AddToGroup. Each action pairs a MainAction, which takes the decision
 * context and returns an ActionResultInfo, with an optional PostAction that refreshes chosen parts
 * of that context afterwards. The three movement actions check UseMoveAction first and answer
 * PersonAlreadyMove when it is false. After one of them runs, its PostAction calls SetDisableMove,
 * and OnStartAction calls SetEnabledMove again at the start of every action.
 */
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    /// <summary>
    /// Тактика танка: поддержка союзника, газовое облако вокруг себя, притягивание стрелков цепью,
    /// затем атаки и сближение с целями.
    /// </summary>
    public class TacticalTank : BaseTactial
    {
        /// <summary>
        /// Groups receive actions in the order of the AddToGroup calls below. Action names are
        /// formatted once here, so MainTargetClass and OtherTargetClass are read at construction,
        /// not when an action runs.
        /// </summary>
        public TacticalTank()
        {
            // Ranged fighters are the main goals: the tank pulls them in and closes the distance.
            MainGoals = new[] { PlaycardClass.Sniper, PlaycardClass.Solder, PlaycardClass.Scout };

            // Has no PostAction, so the context is not refreshed after this support ability.
            AddToGroup(FirstCommon, new TacticalAction
            {
                Name = "DoAbilityCartBlance()",
                Description = "Карт-бланш союзнику с наибольшим уроном",
                MainAction = TacticalAlgoritm.DoAbilityCartBlance
            });

            // Refreshes both enemies and friends afterwards, so later actions read unit lists as
            // they are after the ability.
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = "DoAbilityInsecticide()",
                Description = "Газовое облако вокруг себя",
                MainAction = TacticalAlgoritm.DoAbilityInsecticide,
                PostAction = (cmdList, context) => context.UpdateContext(UpdateTarget.Enemies | UpdateTarget.Friends)
            });

            // The lambda reads MainGoals on each call instead of holding the array assigned above,
            // so reassigning MainGoals changes the targets but not this name.
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = string.Format("DoSimpleAttackAction({0})", MainTargetClass),
                Description = "Атака целевых объектов",
                MainAction = context => TacticalAlgoritm.DoSimpleAttackAction(context, MainGoals),
                PostAction = (cmdList, context) => context.UpdateContext(UpdateTarget.Enemies | UpdateTarget.Friends)
            });

            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = string.Format("DoSimpleAttackAction({0})", OtherTargetClass),
                Description = "Атака любых объектов рядом",
                MainAction = context => TacticalAlgoritm.DoSimpleAttackAction(context, OtherGoals),
                PostAction = (cmdList, context) => context.UpdateContext(UpdateTarget.Enemies | UpdateTarget.Friends)
            });

            // The chain is thrown only when nobody can be hit from the current cell.
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoAbilityCapureChain()",
                Description = "Притягивание цели цепью",
                MainAction = context => TacticalAlgoritm.DoAbilityCapureChain(context, MainGoals, OtherGoals),
                PostAction = (cmdList, context) => context.UpdateContext(UpdateTarget.Enemies | UpdateTarget.AttackPoints)
            });

            // The same formatted name is passed to SetDisableMove in PostAction. After a move only
            // attack and move points are refreshed, not the unit lists.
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
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = string.Format("DoMoveToAttackPosition({0})", OtherTargetClass),
                Description = "Перемещение для атаки нецелевого объекта(1)",
                MainAction = DoMoveToAttackWithOtherGoal,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove(string.Format("DoMoveToAttackPosition({0})", OtherTargetClass));
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

            // Approach without attacking comes last; the tank does not retreat.
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoMoveToEnemy()",
                Description = "Перемещение к врагу без атаки",
                MainAction = DoMoveToEnemy,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove("DoMoveToEnemy()");
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

            AddToGroup(LastCommon, new TacticalAction
            {
                Name = "DoOverwatch (овервотч)",
                Description = "Боец активирует овервотч",
                MainAction = TacticalAlgoritm.DoOverwatch
            });
        }

        /// <summary>
        /// GetPointsForAttack(1) and a null last argument are passed unchanged to
        /// DoMoveToAttackPosition. The early return keeps the algorithm from running at all while
        /// UseMoveAction is false.
        /// </summary>
        private ActionResultInfo DoMoveToAttackWithGoal(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            return TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), TacticalAlgoritm.GetPointsForAttack(1), null);
        }

        /// <summary>
        /// Identical to DoMoveToAttackWithGoal except that the targets come from OtherGoals.
        /// </summary>
        private ActionResultInfo DoMoveToAttackWithOtherGoal(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            return TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(OtherGoals), TacticalAlgoritm.GetPointsForAttack(1), null);
        }

        private ActionResultInfo DoMoveToEnemy(AiDecisionContext context)
        {
            if (!UseMoveAction)
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            // Every enemy in the context is a candidate here, with no goal filter.
            return TacticalAlgoritm.DoMoveToEnemy(context, ctx => ctx.Enemies, null);
        }

        /// <summary>
        /// Turns movement back on at the start of each action.
        /// </summary>
        protected override void OnStartAction()
        {
            // The base hook runs first, then movement is enabled again for the new action.
            base.OnStartAction();
            SetEnabledMove("TacticalTank-OnStartAction()");
        }
    }
}

/*
 * Drives one AI turn for a playcard by walking ordered groups of tactical actions. The constructor
 * builds four groups: two common ones, and two gated by whether an enemy is in the attack zone. It
 * fills the gated groups with finishing-off, barrel attack and move-to-victim actions, and derived
 * classes can append more through AddToGroup. DoAction keeps picking groups whose check passes and
 * runs their actions via DoActionsInGroup. That method executes the chosen commands through the
 * caller's delegate and refreshes the shared AiDecisionContext afterwards.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    public class BaseTactial : IPlayerAi
    {
        /// <summary>
        /// Group names act as lookup keys for AddToGroup, matched by exact string, so a name not
        /// added in the constructor makes AddToGroup throw.
        /// </summary>
        public const string TargetForAttack = "Target";
        public const string NonTargetForAttack = "NonTarget";

        public const string FirstCommon = "FirstCommon";
        public const string LastCommon = "LastCommon";

        /// <summary>
        /// Must be set before OtherGoals or MainTargetClass is first read, since both are derived
        /// from it once and then cached.
        /// </summary>
        protected PlaycardClass[] MainGoals { get; set; }

        private PlaycardClass[] otherGoals;
        protected PlaycardClass[] OtherGoals
        {
            get
            {
                // Computed on first read only, so later changes to MainGoals are not reflected;
                // with one main goal this holds every other PlaycardClass except None.
                if (otherGoals == null) otherGoals = GetExpectedClasses(MainGoals);
                return otherGoals;
            }
        }

        protected bool UseMoveAction { get { return _useMoveAction; } }

        protected void SetEnabledMove(string message)
        {
            _useMoveAction = true;
        }

        protected void SetDisableMove(string message)
        {
            _useMoveAction = false;
        }

        private bool _useMoveAction = true;

        private string mainTargetClass;
        protected string MainTargetClass
        {
            get
            {
                // Comma-joined names, e.g. goals X and Y give "X,Y"; an empty MainGoals joins to
                // an empty string, which fails the cache test, so the join is redone on each read.
                if (string.IsNullOrEmpty(mainTargetClass)) mainTargetClass = string.Join(",", MainGoals.Select(x => x.ToString()).ToArray());
                return mainTargetClass;
            }
        }

        private string otherTargetClass;
        protected string OtherTargetClass
        {
            get
            {
                if (string.IsNullOrEmpty(otherTargetClass)) otherTargetClass = string.Join(",", OtherGoals.Select(x => x.ToString()).ToArray());
                return otherTargetClass;
            }
        }

        /// <summary>
        /// Returns every PlaycardClass member except None and any listed in classes, in enum value
        /// order; duplicates in classes change nothing, and classes must not be null because
        /// Array.FindIndex rejects a null array.
        /// </summary>
        protected static PlaycardClass[] GetExpectedClasses(PlaycardClass[] classes)
        {
            var result = new List<PlaycardClass>((PlaycardClass[])Enum.GetValues(typeof(PlaycardClass)));
            result.Remove(PlaycardClass.None);
            result.RemoveAll(p => Array.FindIndex(classes, g => g == p) >= 0);
            return result.ToArray();
        }

        protected List<TacticalGroup> Groups { get; } = new List<TacticalGroup>();

        protected void AddToGroup(string groupName, TacticalAction action)
        {
            if (string.IsNullOrEmpty(groupName)) throw new ArgumentNullException();
            if (action == null) throw new ArgumentNullException(nameof(action));
            // Only the first group with a matching name receives the action, and actions run in
            // the order they are added.
            var group = Groups.FirstOrDefault(g => g.Name == groupName);
            if (group == null) throw new InvalidOperationException($"Group {groupName} not found in collection!");
            group.Actions.Add(action);
        }

        public BaseTactial()
        {
            // Group order matters: DoAction scans Groups from index 0, so common actions are tried
            // first, and after each success the scan restarts here.
            Groups.Add(new TacticalGroup { Name = FirstCommon, Description = "Группа общих действий", CheckExecuteGroup = null });

            Groups.Add(new TacticalGroup
            {
                Name = TargetForAttack,
                Description = "Группа действий, когда есть цель для атаки",
                CheckExecuteGroup = TacticalChecker.CheckEnemyInAttackZone
            });
            Groups.Add(new TacticalGroup
            {
                Name = NonTargetForAttack,
                Description = "Группа действий, когда нет цели для атаки",
                CheckExecuteGroup = TacticalChecker.CheckAttackZoneIsEmpty
            });

            // The actions added below refresh the shared context in their PostAction (enemies and
            // friends after an attack, attack and move points after a move) so later actions in
            // the same turn see the new state.
            Groups.Add(new TacticalGroup { Name = LastCommon, Description = "Группа общих действий", CheckExecuteGroup = null });

            //Атака(добитие)
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = "FinishOffAttackAction",
                Description = "Атака(добитие)",
                MainAction = TacticalAlgoritm.DoFinishingOffAttackAction,
                PostAction = (_, context) => context.UpdateContext(UpdateTarget.Enemies | UpdateTarget.Friends)
            });

            //Перемещение к жертве(добитие)
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "MoveToForFinishOffAttack",
                Description = "Перемещение к жертве(добитие)",
                MainAction = MoveToForFinishOffAttack,
                PostAction = (_, context) => context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints)
            });

            //Атака(по бочке)
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = "BarrelAttackAction",
                Description = "Атака(по бочке)",
                MainAction = TacticalAlgoritm.DoBarrelAttackAction,
                PostAction = (_, context) => context.UpdateContext(UpdateTarget.Enemies | UpdateTarget.Friends)
            });
        }

        private ActionResultInfo MoveToForFinishOffAttack(AiDecisionContext context)
        {
            // Uses GetEnemiesForKill as the candidate source and GetMinimalPointsForKilled as the
            // per-enemy point cost; the last argument is passed as null.
            return TacticalAlgoritm.DoMoveToAttackPosition(
                context,
                TacticalAlgoritm.GetEnemiesForKill,
                GetMinimalPointsForKilled,
                null
                );
        }

        /// <summary>
        /// Расчет минимального количества очков для уничтожения указанного врага
        /// </summary>
        private int? GetMinimalPointsForKilled(AiDecisionContext context, EntityInfo enemy)
        {
            // No cost is given when the weapon cannot be used with the current action points,
            // which leaves that enemy without a cost.
            if (!PlaycardHelper.CanUseWeapon(context.Self, context.Self.Activity.ActionPoints))
                return null;

            // The damage to deal is the smaller of 80% of current HP and 20% of max HP, e.g. 50 of
            // 100 HP gives min(40, 20) = 20.
            var healthPoints = Math.Min(
                (double)enemy.Health.HitPoints * 0.8,
                (double)enemy.Health.MaxHitPoints * 0.2
                );

            var selfDamagePerAttack = context.Self.GetWeaponDamage();
            //Если линия атаки проходит через укрытие, то урон уменьшается в два раза
            var traceItem = context.MoveGraph.TracePointVisibilityBresenham(context.Self.Position, enemy.Position, null, ZoneLayer.Movement);
            if (traceItem.HasValue)
                selfDamagePerAttack = selfDamagePerAttack / 2;

            // Rounds the hit count up and multiplies by the weapon cost, e.g. 20 HP at 6 damage
            // gives 4 hits, times a cost of 2 gives 8 points. A weapon damage of 0 gives no point
            // cost.
            if (selfDamagePerAttack <= 0)
                return null;
            // The (int) cast applies to the hit count plus the remainder bump before multiplying:
            // 20/6 = 3.33 plus 1 gives 4.33, truncated to 4; an exact multiple such as 18 at 6
            // adds nothing and gives 3.
            return (int)(healthPoints / selfDamagePerAttack + (healthPoints % selfDamagePerAttack > 0 ? 1 : 0)) * AbilityHelper.GetWeapon(context.Self).UseCost;
        }

        /// <summary>
        /// The turn ends when action points reach zero, no enemies remain in the context, a group
        /// returns StopActions, or all groups are checked without a success; agressiveMode is
        /// copied into the context before any check.
        /// </summary>
        public void DoAction(EntityInfo playcardInfo, TacticalHelpers tactical, Func<Command, ExecutionResult<Command>> executeCommandFn, ILog logger, bool agressiveMode = false)
        {
            MoveFormulas.ReservePointResults();
            var timeDelta = new System.Diagnostics.Stopwatch();

            timeDelta.Start();
            OnStartAction();
            var context = new AiDecisionContext(tactical, playcardInfo);
            context.AggressiveMode = agressiveMode;

            int iGroup = 0;
            // After a group succeeds the scan restarts at group 0, so earlier groups are
            // re-checked against the updated context; a group returning NotAction just moves on to
            // the next one.
            while (iGroup < Groups.Count && playcardInfo.Activity.ActionPoints > 0 && context.Enemies.Count > 0)
            {
                var group = Groups[iGroup];
                if (group.SafeCheckGroup(context).Result == TacticalResult.Success)
                {
                    var result = DoActionsInGroup(context, group.Actions, executeCommandFn);
                    if (result == TacticalResult.Success)
                    {
                        iGroup = 0;
                        continue;
                    }
                    else if (result == TacticalResult.StopActions)
                    {
                        break;
                    }
                }
                iGroup++;
            }
            timeDelta.Stop();
        }

        /// <summary>
        /// Tries actions in list order and stops at the first one that succeeds and gets all its
        /// commands executed; a NotAction result or a failed command condition lets the next action
        /// be tried. OnAfterActions runs only when the loop ends without Success or StopActions,
        /// including when points or enemies run out.
        /// </summary>
        public TacticalResult DoActionsInGroup(AiDecisionContext context, List<TacticalAction> actions, Func<Command, ExecutionResult<Command>> executeCommandFn)
        {
            var timeDelta = new System.Diagnostics.Stopwatch();
            int index = 0;
            while (index < actions.Count && context.Self.Activity.ActionPoints > 0 && context.Enemies.Count > 0)
            {
                timeDelta.Reset();
                timeDelta.Start();
                var action = actions[index];
                var actionResult = action.MainAction(context);
                if (actionResult.Result == TacticalResult.Success)
                {
                    if (executeAiCommands(context, executeCommandFn, actionResult))
                    {
                        // PostAction runs only after the commands have executed, so the context
                        // refresh reflects their effects.
                        action.PostAction?.Invoke(actionResult, context);
                        return TacticalResult.Success;
                    }
                }
                else if (actionResult.Result == TacticalResult.StopActions)
                {
                    return TacticalResult.StopActions;
                }
                timeDelta.Stop();
                index++;
            }
            OnAfterActions();
            return TacticalResult.NotAction;
        }

        /// <summary>
        /// Commands run in array order, each checked just before it runs; a failing check returns
        /// false, but commands run before it stay executed. An empty command array counts as
        /// success, and the delegate's ExecutionResult is not inspected.
        /// </summary>
        private static bool executeAiCommands(AiDecisionContext context, Func<Command, ExecutionResult<Command>> executeCommandFn, ActionResultInfo result)
        {
            for (int i = 0; i < result.Commands.Length; i++)
            {
                if (!result.Commands[i].CheckCondition(context.ServiceProvider))
                    return false;
                executeCommandFn(result.Commands[i]);
            }
            return true;
        }

        protected virtual void OnStartAction() { }
        protected virtual void OnAfterActions() { }
        public void OnNoAction(EntityInfo playcardInfo, TacticalHelpers tactical, Func<Command, ExecutionResult<Command>> executeCommandFn, ILog logger, bool agressiveMode = false)
        {
        }

        public void InitAi()
        {
        }
    }
}

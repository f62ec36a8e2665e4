/*
 * Plans or carries out focused attacks, so that several friendly units strike one target together
 * when their summed damage beats its effective HP. GetCommands and MainAction build the same
 * target-to-attackers grouping, then walk the groups in the same order. GetCommands only queues
 * attack commands within the action-point budget, while MainAction runs the attacks through the
 * supplied executor. PostActions refreshes the environment's enemy data afterwards.
 */
namespace Evrino.MadDogs.Game.Ai.Actions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Evrino.MadDogs.Game.Commands;
    using Evrino.MadDogs.Game.Helpers.Tactical;

    public class FocusTargetsForKillingAiAction : AiAction
    {
        #region From AiAction

        /// <summary>
        /// Three checks: action points remain, some friend has a current target, and some friend
        /// can attack.
        /// </summary>
        protected override IEnumerable<Func<AiEnvironment, bool>> GetConditions()
            => new Func<AiEnvironment, bool>[]
            {
                AiActionChecks.HasActionPoints,
                environment => environment.Friends.Any(friend => friend.CurrentTargets.Any()),
                environment => environment.Friends.Any(friend => friend.CanAttack)
            };

        protected override Queue<AiPlannedCommand> GetCommands(AiEnvironment environment)
        {
            Queue<AiPlannedCommand> result = null;
            // The action-point count is read once here and caps the total number of queued
            // commands.
            int maxActionCount = environment.ActionPoint;

            // Maps each target to the attack-capable friends that list it and their summed damage.
            // A friend with several targets is counted in each of their groups.
            var step1 = new Dictionary<BattleEntity, Group>();
            foreach (AiEntityWrapper friend in environment.Friends)
            {
                if (!friend.CanAttack)
                {
                    continue;
                }

                foreach (BattleEntity target in friend.CurrentTargets)
                {
                    if (step1.ContainsKey(target))
                    {
                        Group g = step1[target];
                        g.DamageTotal += friend.Damage;
                        g.Sources.Add(friend);
                    }
                    else
                    {
                        step1[target] = new Group
                        {
                            Sources = new HashSet<AiEntityWrapper> { friend },
                            DamageTotal = friend.Damage
                        };
                    }
                }
            }

            // Keeps only targets killable by their group and whose group fits the budget. Cheapest
            // kills come first; among equal attacker counts, the target with the highest effective
            // HP comes first. Example: 3 points, target B (HP 5) with one 8-damage attacker,
            // target A (HP 10) with two 6-damage attackers (12 total). B is planned first with 1
            // command, then A's 2 commands make 3.
            IOrderedEnumerable<KeyValuePair<BattleEntity, Group>> step2 = step1.Where(
                    group => group.Key.GetEffectiveHp() < group.Value.DamageTotal
                        && !(group.Value.Sources.Count > maxActionCount)
                ).OrderBy(group => group.Value.Sources.Count)
                .ThenByDescending(group => group.Key.GetEffectiveHp());

            foreach (KeyValuePair<BattleEntity, Group> g in step2)
            {
                // Once the queue holds as many commands as there are action points, no later group
                // can be added.
                if (result != null && result.Count >= maxActionCount)
                {
                    break;
                }

                HashSet<AiEntityWrapper> sources = g.Value.Sources;
                if (sources.Any(s => !s.CanAttack) || sources.Count > maxActionCount)
                {
                    continue;
                }

                BattleEntity target = g.Key;
                var commands = new List<AiPlannedCommand>();
                foreach (AiEntityWrapper source in sources)
                {
                    Evrino.MadDogs.Game.Commands.Command command = source.GetAttackCommand(target);
                    if (command == null)
                    {
                        break;
                    }

                    commands.Add(new AiPlannedSimpleCommand(command));
                }

                // A whole group is skipped if its commands would overrun the budget. In the
                // example, if A had three attackers, 1 + 3 = 4 > 3 and A is dropped.
                if ((result?.Count ?? 0) + commands.Count > maxActionCount)
                {
                    continue;
                }

                // The queue is created lazily, so it stays null until a group is actually
                // accepted.
                result = result ?? new Queue<AiPlannedCommand>();
                foreach (AiPlannedCommand command in commands)
                {
                    result.Enqueue(command);
                }
            }

            // With no accepted group, the shared EmptyCommands value is returned instead of null.
            return result ?? EmptyCommands;
        }

        /// <summary>
        /// Carries out the kills at once, skipping groups with more attackers than the action
        /// points left. Returns true if any single attack succeeded.
        /// </summary>
        protected override bool MainAction(
            AiEnvironment environment,
            Func<Evrino.MadDogs.Game.Commands.Command, ExecutionResult<Evrino.MadDogs.Game.Commands.Command>> commandExecutor
        )
        {
            var result = false;
            var step1 = new Dictionary<BattleEntity, Group>();
            foreach (AiEntityWrapper friend in environment.Friends)
            {
                if (!friend.CanAttack)
                {
                    continue;
                }

                foreach (BattleEntity target in friend.CurrentTargets)
                {
                    if (step1.ContainsKey(target))
                    {
                        Group g = step1[target];
                        g.DamageTotal += friend.Damage;
                        g.Sources.Add(friend);
                    }
                    else
                    {
                        step1[target] = new Group
                        {
                            Sources = new HashSet<AiEntityWrapper> { friend },
                            DamageTotal = friend.Damage
                        };
                    }
                }
            }

            // The filter keeps killable targets only; the attacker-count limit is applied per
            // group inside the loop below, using the current ActionPoint value.
            IOrderedEnumerable<KeyValuePair<BattleEntity, Group>> step2 = step1.Where(
                    group => group.Key.GetEffectiveHp() < group.Value.DamageTotal
                ).OrderBy(group => group.Value.Sources.Count)
                .ThenByDescending(group => group.Key.GetEffectiveHp());

            foreach (KeyValuePair<BattleEntity, Group> g in step2)
            {
                HashSet<AiEntityWrapper> sources = g.Value.Sources;
                // Each group is checked on its own, so several groups may each pass even if their
                // attackers add up to more than the points.
                if (sources.Any(s => !s.CanAttack) || sources.Count > environment.ActionPoint)
                {
                    continue;
                }

                BattleEntity target = g.Key;
                foreach (AiEntityWrapper source in sources)
                {
                    // Every attacker in the group is tried, even after an earlier attack in it
                    // fails.
                    if (source.Attack(target, commandExecutor))
                        result = true;
                }
            }

            return result;
        }

        public override void PostActions(AiEnvironment environment)
        {
            // The enemy data is refreshed after the attacks, since targets may have been hit or
            // killed.
            environment.UpdateEnemy();
        }

        #endregion
        /// <summary>
        /// Accumulates a target's attackers and their total damage during grouping; the HashSet
        /// holds each attacker once.
        /// </summary>
        private class Group
        {
            public float DamageTotal { get; set; }

            public HashSet<AiEntityWrapper> Sources { get; set; }
        }
    }
}

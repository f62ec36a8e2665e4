/*
 * Turns grants of special item kinds (buffs, trials, a premium battle pass, free-healing,
 * premium-car, periodic-reward and upgrade tokens, and chests) into changes in game state, and
 * records each change as an event in context.Events. Timed effects live as process entities in the
 * game world and are found and edited through ProcessesHelper. Each method takes the quantity by
 * ref and returns whether anything was applied. Buffs and trials also rewrite the quantity to the
 * count actually held. Overloads taking an ItemTemplate look up the specific template in GameData
 * and hand it to the typed overload.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Components.Strategy;
    using Events;
    using Evrino.MadDogs.GameParameters;
    using Evrino.MadDogs.Utils;
    using Helpers.Strategy;

    #endregion

    public abstract partial class StrategyCommand : Command
    {
        protected partial class Items
        {
            /// <summary>
            /// Buffs do not stack: a positive quantity starts or restarts one buff process, and a
            /// negative quantity cancels it. On return, quantity is 0 after a cancel and 1 after an
            /// add, so the caller sees the resulting count rather than the requested one.
            /// </summary>
            private static bool AddBuff(Buff buff, ref int quantity, ExecutionContext context, bool skipErrors = false)
            {
                if (buff == null) throw new ArgumentNullException(nameof(buff));
                if (context == null) throw new ArgumentNullException(nameof(context));

                // Zero is a no-op and returns false before any helper is resolved.
                if (quantity == 0) return false;

                var buffHelper = context.Resolve<BuffHelper>();
                var processesHelper = context.Resolve<ProcessesHelper>();
                // A null result here means no buff process exists for this buff id, which decides
                // between creating a process and updating one below.
                var buffEntity = buffHelper.FindBuffEntity(buff.Id);

                if (quantity < 0)
                {
                    if (buffEntity == null)
                    {
                        // Cancelling a buff that is not running throws unless skipErrors is set,
                        // in which case the call simply reports false.
                        if (!skipErrors) throw new InvalidOperationException("Buff " + buff.Id + ". Not found.");

                        return false;
                    }

                    var buffProcess = processesHelper.GetProcess(buffEntity);
                    var oldEndTime = buffProcess.EndTime;

                    // A cancel does not delete the process: its end is pulled back to the current
                    // time and it is flagged as boosted. The old end is kept so the event can
                    // report both values.
                    buffProcess.EndTime = context.Time.Ticks;
                    buffProcess.IsBoosted = true;
                    quantity = 0;
                    context.Events.Add(new BuffCancelledEvent(buff.Id, buffProcess.Id, buffProcess.StartTime, buffProcess.EndTime, context.Time.Ticks, oldEndTime));
                }
                else
                {
                    var startTime = context.Time.Ticks;
                    // The + binds before ??, so a null Duration makes the whole sum null and the
                    // end becomes TimeSpan.MaxValue ticks. Example: start 1000 and duration 500
                    // ticks give an end of 1500.
                    var endTime = startTime + buff.Duration?.Ticks ?? TimeSpan.MaxValue.Ticks;

                    if (buffEntity == null)
                    {
                        var id = processesHelper.GetNextProcessId();

                        // A fresh process id is taken and the entity is created first, then read
                        // back through GetProcess so the events report the stored values.
                        buffEntity = EntityWorldUtils.CreateBuffProcess(context.GameWorld.World, id, buff.Id, startTime, endTime);
                        var buffProcess = processesHelper.GetProcess(buffEntity);

                        context.Events.Add(new ProcessStartedEvent(buffProcess.Id, buffProcess.Type, buffProcess.StartTime, buffProcess.EndTime, buffProcess.InvolvedItemIds.ToArray()));
                        context.Events.Add(new BuffAddedEvent(buff.Id, buffProcess.Id, buffProcess.StartTime, buffProcess.EndTime));
                    }
                    else
                    {
                        var buffProcess = processesHelper.GetProcess(buffEntity);
                        var oldStartTime = buffProcess.StartTime;
                        var oldEndTime = buffProcess.EndTime;
                        // Re-adding an active buff restarts it from now rather than extending it,
                        // so a second grant never adds the durations together.
                        buffProcess.StartTime = startTime;
                        buffProcess.EndTime = endTime;
                        context.Events.Add(new BuffUpdatedEvent(buff.Id, buffProcess.Id, buffProcess.StartTime, buffProcess.EndTime, context.Time.Ticks, oldStartTime, oldEndTime));
                    }

                    quantity = 1;
                }

                return true;
            }

            private static bool AddTrial(ItemTemplate itemTemplate, ref int quantity, ExecutionContext context, bool skipErrors = false)
            {
                if (itemTemplate == null) throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null) throw new ArgumentNullException(nameof(context));

                return AddTrial(context.GameData.GetTrialToken(itemTemplate.Id), ref quantity, context, skipErrors);
            }

            /// <summary>
            /// Unlike buffs, a trial that is still running is extended by the token's duration. A
            /// negative quantity cancels it, and quantity is rewritten to 0 or 1 on return.
            /// </summary>
            private static bool AddTrial(TrialToken trialToken, ref int quantity, ExecutionContext context, bool skipErrors = false)
            {
                if (trialToken == null) throw new ArgumentNullException(nameof(trialToken));
                if (context == null) throw new ArgumentNullException(nameof(context));

                if (quantity == 0) return false;

                var processHelper = context.Resolve<ProcessesHelper>();
                // The matching trial is the first Trial process whose TrialTokenTemplateId
                // parameter equals the token id. A process missing that parameter compares as an
                // empty string.
                var trialProcess = processHelper.List(ProcessType.Trial)
                                                .Select(processHelper.GetProcess)
                                                .FirstOrDefault(process => process.Parameters.GetAndCastValueOrDefault<string, object, string>("TrialTokenTemplateId", string.Empty) == trialToken.Id);
                // The entity is fetched separately by id, and both it and the process must exist
                // for the trial to count as present.
                var trialProcessEntity = trialProcess != null ? processHelper.Get(trialProcess.Id) : null;

                if (quantity < 0)
                {
                    if (trialProcess == null || trialProcessEntity == null)
                    {
                        if (!skipErrors) throw new InvalidOperationException("Buff " + trialToken.Id + ". Not found.");

                        return false;
                    }

                    // The pre-cancel end is saved before EndTime is overwritten, so the
                    // TrialCancelledEvent can carry it.
                    var oldEndTime = trialProcess.EndTime;

                    trialProcess.EndTime = context.Time.Ticks;
                    trialProcess.IsBoosted = true;

                    quantity = 0;

                    // A cancel emits a generic ProcessBoostedEvent and then the trial-specific
                    // TrialCancelledEvent, both after the end time has been moved to now.
                    context.Events.Add(new ProcessBoostedEvent(trialProcess.Id, trialProcess.Type, trialProcess.StartTime, trialProcess.EndTime, context.Time.Ticks, trialProcess.EndTime, trialProcess.InvolvedItemIds.ToArray(), true));
                    context.Events.Add(new TrialCancelledEvent(trialToken.Id, trialProcess.Id, trialProcess.StartTime, trialProcess.EndTime, context.Time.Ticks, oldEndTime));
                }
                else
                {
                    var startTime = context.Time.Ticks;
                    // As with buffs, a null Duration nulls the sum and the fallback of 54750 days
                    // in ticks becomes the end time.
                    var endTime = startTime + trialToken.Duration?.Ticks ?? TimeSpan.FromDays(54750).Ticks;

                    if (trialProcess == null || trialProcessEntity == null)
                    {
                        var id = processHelper.GetNextProcessId();

                        trialProcessEntity = EntityWorldUtils.CreateTrialProcess(context.GameWorld.World, id, trialToken.Id, startTime, endTime);
                        trialProcess = processHelper.GetProcess(trialProcessEntity);

                        // Create new trials.
                        context.Events.Add(new ProcessStartedEvent(trialProcess.Id, trialProcess.Type, trialProcess.StartTime, trialProcess.EndTime, trialProcess.InvolvedItemIds.ToArray()));
                        context.Events.Add(new TrialAddedEvent(trialToken.Id, trialProcess.Id, trialProcess.StartTime, trialProcess.EndTime));
                    }
                    else
                    {
                        var oldStartTime = trialProcess.StartTime;
                        var oldEndTime = trialProcess.EndTime;

                        // A trial that has already finished restarts its end from now. The start
                        // time is left unchanged in both branches.
                        if (trialProcess.IsFinished(context.Time))
                        {
                            trialProcess.EndTime = endTime;
                        }
                        else
                        {
                            // An unfinished trial grows from its current end. Example: end 5000
                            // plus a 2000-tick duration gives 7000.
                            trialProcess.EndTime = trialProcess.EndTime + trialToken.Duration?.Ticks ?? TimeSpan.FromDays(54750).Ticks;
                        }

                        context.Events.Add(new TrialUpdatedEvent(trialToken.Id, trialProcess.Id, trialProcess.StartTime, trialProcess.EndTime, context.Time.Ticks, oldStartTime, oldEndTime));
                    }

                    quantity = 1;
                }

                return true;
            }

            /// <summary>
            /// Only a positive quantity counts, and any positive amount has the same effect. It
            /// marks the active battle pass as premium, or returns false when no pass is active.
            /// </summary>
            private static bool AddBattlePass(ItemTemplate itemTemplate, ref int quantity, ExecutionContext context, bool skipErrors = false)
            {
                if (itemTemplate == null) throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null) throw new ArgumentNullException(nameof(context));

                if (quantity <= 0) return false;

                var battlePassHelper = context.Resolve<BattlePassHelper>();
                var battlePessComponent = battlePassHelper.FindActiveBattlePass();

                if (battlePessComponent == null) return false;

                battlePessComponent.IsPremium = true;

                // The event carries the pass's current day as computed by BattlePassHelper,
                // together with its start time and the current time.
                context.Events.Add(new ActivatedPremiumBattleEvent(battlePessComponent.Id, battlePassHelper.GetBattlePassDay(battlePessComponent), battlePessComponent.StartTime, context.Time.Ticks));

                return true;
            }

            /// <summary>
            /// Each token adds one settings Duration of free healing. It starts a new process or
            /// extends the latest one still running, and it ties the process to a first-aid item
            /// instance.
            /// </summary>
            private static bool ApplyFreeHealingToken(ItemTemplate itemTemplate, ref int quantity, ExecutionContext context)
            {
                if (itemTemplate == null) throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null) throw new ArgumentNullException(nameof(context));

                if (quantity <= 0) return false;

                var gameData = context.Resolve<GameData>();
                var freeHealingSettings = gameData.FreeHealingSettings;
                var itemsHelper = context.Resolve<ItemsHelper>();

                // A first-aid item is granted when none is held, so the First() call below always
                // finds an instance.
                if (itemsHelper.GetQuantity(freeHealingSettings.FirstAidItem.Item.Id) < 1) AddItem(freeHealingSettings.FirstAidItem.Item.Id, 1, context);

                var firstAidItemEntity = itemsHelper.List(freeHealingSettings.FirstAidItem.Item.Id).First();
                var firstAidItem = itemsHelper.GetItem(firstAidItemEntity);
                var gameTime = context.Resolve<GameTime>();
                var processHelper = context.Resolve<ProcessesHelper>();
                // Of all unfinished FreeHealing processes, the one ending last is chosen, so new
                // time is appended after any healing already queued.
                var freeHealingProcess = processHelper.List(ProcessType.FreeHealing).Select(processHelper.GetProcess).Where(p => !p.IsFinished(gameTime)).OrderByDescending(p => p.EndTime).FirstOrDefault();

                if (freeHealingProcess == null)
                {
                    var id = processHelper.GetNextProcessId();
                    var startTime = gameTime.Span.Ticks;
                    // Example: with 3 tokens and a Duration of 10 ticks, the process ends 30 ticks
                    // after the current game time.
                    var endTime = startTime + quantity * freeHealingSettings.Duration.Ticks;
                    var processEntity = EntityWorldUtils.CreateFreeHealingProcess(context.GameWorld.World, id, firstAidItem.Id, startTime, endTime);
                    freeHealingProcess = processHelper.GetProcess(processEntity);
                }
                else
                {
                    // The process is expected to list at least one involved item, since First() is
                    // called on that list.
                    var freeHealingProcessItem = itemsHelper.Find(freeHealingProcess.InvolvedItemIds.First());

                    // If the linked item no longer exists or is no longer the configured first-aid
                    // item, the link is replaced with the current first-aid instance.
                    if (freeHealingProcessItem == null || itemsHelper.GetItem(freeHealingProcessItem).TemplateId != freeHealingSettings.FirstAidItem.Item.Id)
                    {
                        freeHealingProcess.InvolvedItemIds.Clear();
                        freeHealingProcess.InvolvedItemIds.Add(firstAidItem.Id);
                    }

                    // Extending adds to the existing end and leaves the start untouched.
                    freeHealingProcess.EndTime += quantity * freeHealingSettings.Duration.Ticks;
                }

                // ProcessStartedEvent is added in both branches, including when an existing
                // process was only extended.
                context.Events.Add(new ProcessStartedEvent(freeHealingProcess.Id, freeHealingProcess.Type, freeHealingProcess.StartTime, freeHealingProcess.EndTime, freeHealingProcess.InvolvedItemIds.ToArray()));
                context.Events.Add(new FreeHealingActivatedEvent(freeHealingSettings.FirstAidItem.Item.Id, freeHealingProcess.Id, freeHealingProcess.StartTime, freeHealingProcess.EndTime, gameTime.Ticks));

                return true;
            }

            /// <summary>
            /// Finds the premium car whose Token equals this template and leases the car for
            /// quantity times OneTokenLeaseTime. It may also grant shells computed from the token
            /// count.
            /// </summary>
            private static bool ApplyPremiumCarToken(ItemTemplate itemTemplate, ref int quantity, ExecutionContext context)
            {
                if (itemTemplate == null) throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null) throw new ArgumentNullException(nameof(context));

                if (quantity <= 0) return false;

                var premiumCar = context.GameData.GetPremiumCars(false).FirstOrDefault(pcs => pcs.Token == itemTemplate);

                // Returns false when the token belongs to no premium car or that car has no lease
                // time per token.
                if (premiumCar == null || premiumCar.OneTokenLeaseTime == null) return false;

                // Example: a one-token lease of 100 ticks and 3 tokens gives a 300-tick lease.
                var duration = premiumCar.OneTokenLeaseTime.Value.Ticks * quantity;
                var car = premiumCar.Car;

                // Granting the car item is delegated back to AddItem through the callback. If
                // activation fails, the method returns false and no shells are granted.
                if (!PremiumCarHelper.ActivatePremiumCar(car, duration, context, (premiumCarTemplateId, premiumCarQuantity, executionContext) => AddItem(premiumCarTemplateId, premiumCarQuantity, executionContext))) return false;

                var shell = premiumCar.Shell;
                // The shell count comes from the formula applied to the token count, and is 0 when
                // no formula is set.
                var shellQuantity = premiumCar.ShellByTokensFormula?.InvokeSafe(quantity) ?? 0;

                if (shell != null && shellQuantity > 0) AddReward(new Dictionary<string, int> { { shell.Id, shellQuantity } }, context);

                return true;
            }

            /// <summary>
            /// Activates or extends a periodic reward on the player component, keyed by the reward
            /// id, for one Duration.
            /// </summary>
            private static bool ApplyPeriodicRewardToken(ItemTemplate itemTemplate, ref int quantity, ExecutionContext context)
            {
                if (itemTemplate == null) throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null) throw new ArgumentNullException(nameof(context));

                if (quantity <= 0) return false;

                var gameData = context.GameData;
                var periodicReward = gameData.GetPeriodicRewards(false).FirstOrDefault(pr => pr.Token == itemTemplate);

                if (periodicReward == null) return false;

                var gameTime = context.Resolve<GameTime>();
                var playerComponent = context.Resolve<PlayerHelper>().GetPlayer();

                // The dictionary is created lazily, so a player with no periodic rewards yet has
                // null here.
                if (playerComponent.PeriodicRewards == null) playerComponent.PeriodicRewards = new Dictionary<string, PeriodicRewardInfo>();

                if (playerComponent.PeriodicRewards.ContainsKey(periodicReward.Id))
                {
                    // A reward still running is extended from its current end, and an expired one
                    // restarts from now. Example: a Duration of 1000 with end 2000 gives 3000 at
                    // time 1500, but 3500 at time 2500.
                    playerComponent.PeriodicRewards[periodicReward.Id].EndTime = playerComponent.PeriodicRewards[periodicReward.Id].EndTime > gameTime.Ticks
                        ? playerComponent.PeriodicRewards[periodicReward.Id].EndTime + periodicReward.Duration.Ticks
                        : gameTime.Ticks + periodicReward.Duration.Ticks;
                }
                else
                {
                    // A new entry sets NextRewardTime to 0.
                    playerComponent.PeriodicRewards.Add(periodicReward.Id, new PeriodicRewardInfo { EndTime = gameTime.Ticks + periodicReward.Duration.Ticks, NextRewardTime = 0 });
                }

                // The event reports the remaining time from now to the new end, not the absolute
                // end time.
                context.Events.Add(new PeriodicRewardActivatedEvent(periodicReward.Id, TimeSpan.FromTicks(playerComponent.PeriodicRewards[periodicReward.Id].EndTime - gameTime.Ticks)));

                return true;
            }

            /// <summary>
            /// Resolves the upgrade-token template for this item id and forwards to the typed
            /// overload.
            /// </summary>
            private static bool ApplyUpgradeToken(ItemTemplate itemTemplate, ref int quantity, ExecutionContext context, bool skipErrors = false)
            {
                if (itemTemplate == null) throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null) throw new ArgumentNullException(nameof(context));

                return ApplyUpgradeToken(context.GameData.GetUpgradeTokenTemplate(itemTemplate.Id), ref quantity, context, skipErrors);
            }

            /// <summary>
            /// Raises one playcard to the token's level, never lowering it. The card is created
            /// first if the player does not own it. Along the way the method cancels any training
            /// of that card, trims its stack to one and grants the level's experience reward.
            /// </summary>
            private static bool ApplyUpgradeToken(UpgradeTokenTemplate upgradeToken, ref int quantity, ExecutionContext context, bool skipErrors = false)
            {
                if (upgradeToken == null) throw new ArgumentNullException(nameof(upgradeToken));
                if (context == null) throw new ArgumentNullException(nameof(context));

                if (quantity < 1) return false;

                // Tokens whose upgraded item is not a playcard are ignored.
                if (upgradeToken.UpgradedItem.Type != ItemType.Playcard) return false;

                // The target level must have a level template, since its ExperienceReward is
                // granted below.
                var playcardLevel = context.GameData.FindPlaycardLevelTemplate(upgradeToken.Level);

                if (playcardLevel == null) return false;

                var itemsHelper = context.Resolve<ItemsHelper>();
                var playcardItemEntity = itemsHelper.ListPlaycards(upgradeToken.UpgradedItem.Id).FirstOrDefault();

                if (playcardItemEntity == null)
                {
                    // The card is created at quantity 1. The list is read again afterwards, so
                    // both the existing and the new card are handled the same way.
                    if (!AddItem(upgradeToken.UpgradedItem, 1, context, skipErrors: skipErrors)) return false;
                }

                playcardItemEntity = itemsHelper.ListPlaycards(upgradeToken.UpgradedItem.Id).First();

                var playcard = itemsHelper.GetPlaycard(playcardItemEntity);

                // Can't downgrade playcard.
                if (playcard.Level >= upgradeToken.Level)
                {
                    // A card already at or above the token's level is left unchanged. An event
                    // with equal old and new levels is still emitted, and the method returns
                    // false.
                    context.Events.Add(new UpgradeTokenAppliedEvent(upgradeToken.Id, upgradeToken.UpgradedItem.Type, upgradeToken.Level, upgradeToken.UpgradedItem.Id, playcard.Level, playcard.Level));

                    return false;
                }

                var playcardItem = itemsHelper.GetItem(playcardItemEntity);
                var occupation = itemsHelper.GetOccupation(playcardItemEntity);

                // A card in training has its PlaycardTraining process deleted, its occupation
                // reset to None and a ProcessFinishedEvent emitted, so no training session refers
                // to a card whose level changed.
                if (occupation != null && occupation.Occupation == Occupation.Training)
                {
                    var processHelper = context.Resolve<ProcessesHelper>();
                    var passProcess = processHelper.List(ProcessType.PlaycardTraining).Select(processHelper.GetProcess).FirstOrDefault(p => p.InvolvedItemIds.Contains(playcardItem.Id));

                    if (passProcess != null)
                    {
                        var processEntity = processHelper.Get(passProcess.Id);
                        processEntity.Delete();
                        ChangeInstanceOccupation(playcardItem.Id, Occupation.None, context);

                        context.Events.Add(new ProcessFinishedEvent(passProcess.Id, passProcess.Type, passProcess.StartTime, passProcess.EndTime, context.Time.Ticks, passProcess.InvolvedItemIds.ToArray()));
                    }
                }

                // Extra copies are removed so a single card remains. Example: a quantity of 4 is
                // modified by -3.
                if (playcardItem.Quantity > 1) ModifyInstanceQuantity(playcardItem.Id, -(playcardItem.Quantity - 1), context, skipErrors);

                var oldPlaycardLevel = playcard.Level;
                playcard.Level = upgradeToken.Level;

                var rewards = new Dictionary<string, int> { { "Experience", playcardLevel.ExperienceReward } };
                var buffHelper = context.Resolve<BuffHelper>();

                // BuffHelper may change the experience reward before it is granted.
                rewards = buffHelper.GetPlaycardUpgradeReward(rewards);
                AddReward(rewards, context);

                var playcardTemplate = context.GameData.FindPlaycardTemplate(playcard.TemplateId);
                var defaultSkin = playcardTemplate?.Skins.FirstOrDefault(s => s.IsDefault);
                // The skin set is the first one that contains the template's default skin. It is
                // null when the template or default skin is missing, or when no set contains that
                // skin.
                var skinSet = context.GameData.GetPlaycardSkinSets(false).FirstOrDefault(ss => ss.Skins.Any(s => s.Id == defaultSkin?.Id));

                // The upgrade event is built with 0, an empty item collection and true for its
                // third to fifth arguments. It also carries the weapon type, falling back to its
                // default value, and the skin set id.
                context.Events.Add(new PlaycardUpgradedEvent(playcard.Id, playcard.TemplateId, oldPlaycardLevel, playcard.Level, 0, new ItemsWithQuantity(), true, playcardTemplate?.Weapon?.Type ?? default(WeaponType), skinSet?.Id));
                context.Events.Add(new UpgradeTokenAppliedEvent(upgradeToken.Id, upgradeToken.UpgradedItem.Type, upgradeToken.Level, upgradeToken.UpgradedItem.Id, oldPlaycardLevel, playcard.Level));

                return true;
            }

            private static bool OpenChest(ItemTemplate itemTemplate, ref int quantity, ExecutionContext context, bool skipErrors = false)
            {
                if (itemTemplate == null) throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null) throw new ArgumentNullException(nameof(context));

                return OpenChest(context.GameData.GetChestTemplate(itemTemplate.Id), ref quantity, context, skipErrors);
            }

            /// <summary>
            /// Opens the chests one at a time, rolling each drop from context.Random. The result is
            /// true if at least one drop was added.
            /// </summary>
            private static bool OpenChest(ChestTemplate chestTemplate, ref int quantity, ExecutionContext context, bool skipErrors = false)
            {
                // Non-positive counts open nothing and return false.
                if (quantity < 1) return false;

                var added = false;
                var chestRandom = context.Random;

                for (var index = 0; index < quantity; index++)
                {
                    // The |= keeps the result true once any drop succeeds, and every remaining
                    // chest is still opened. Example: quantity 3 with drops failing, succeeding,
                    // then failing returns true.
                    added |= Chests.AddDrop(chestTemplate, chestRandom, context, skipErrors);
                }

                return added;
            }
        }
    }
}

/*
 * Closes a finished campaign battle on the server using a client-reported BattleResult.
 * GetCondition requires BattleResult to be set and builds the checks on the started battle and its
 * map. Commit then frees the items the battle occupied, settles the premium car's status, shells
 * and reload process, and records progress on victory or resets a counter on defeat. It then adds
 * completion and per-playcard tracking events and deletes the battle entity.
 * CompleteCampaignMission is public and static, so it can be called without an instance: it
 * charges PveEnergy while the tutorial's last mission is not done and marks the mission completed
 * in the campaign entity.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Campaign
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Components.Strategy;
    using Events;
    using GameParameters;
    using Game.Events;
    using Game.Commands.Strategy.Battle;
    using Game.Commands.Strategy.Missions;
    using Game.Helpers.Strategy;

    #endregion



    /// <summary>
    /// Server-side command for completing campaign mission.
    /// </summary>
    public class CompleteCampaignMissionCommand : ServerSideCommand
    {
        #region Properties

        /// <summary>
        /// Battle outcome reported for this command; it supplies the map id, completion status,
        /// turn and round, per-playcard statistics and an optional premium car result. It must be
        /// assigned before GetCondition or Commit runs.
        /// </summary>
        public BattleResult BattleResult { get; set; }

        #endregion



        #region Overriden methods

        /// <summary>
        /// Gets execution condition which has to be met in order to command be able to execute.
        /// </summary>
        public override RequirementsBlock GetCondition()
        {
            // An unset result is reported as an exception while building the condition, not as a
            // failed requirement, because the map check below needs BattleResult.MapId.
            if (BattleResult == null) throw new InvalidOperationException("BattleResult parameter is not set.");

            // Only the started-battle check is marked OnCheckFailure.Stop; the campaign-mission
            // and map checks are marked Continue, and what each option does is decided by whatever
            // evaluates this block.
            return new RequirementsBlock
            {
                { StrategyCommand.Check.BattleIsStarted, OnCheckFailure.Stop },
                { StrategyCommand.Check.BattleIsCampaignMission, OnCheckFailure.Continue },
                { StrategyCommand.Check.BattleMapIs, BattleResult.MapId, OnCheckFailure.Continue },
            };
        }

        /// <summary>
        /// Do the main job of command.
        /// </summary>
        protected override void Commit(ExecutionContext context)
        {
            // The battle entity is kept separately from its component because the entity itself is
            // deleted as the last step of Commit.
            var battleHelper = context.Resolve<BattleHelper>();
            var battleEntity = battleHelper.Get();
            var battle = battleHelper.GetBattle(battleEntity);

            var gameData = context.GameData;
            // The mission is looked up by BattleResult.MapId, the same value the condition
            // compared with the battle's map.
            var mission = gameData.GetCampaignMission(this.BattleResult.MapId);

            // Sets every item the battle occupied back to Occupation.None and passes used
            // equipment to ReEquipItemIfExist before any rewards or progress are applied.
            ReleaseItems(battle, context);

            // Apply premium car result if it exists.
            if (BattleResult.PremiumCar != null)
            {
                // May mark the car Unavailable, take it out of the squad, change its shell count
                // and start a reloading process.
                ApplyPremiumCarResult(BattleResult.PremiumCar, context);
            }

            // Statuses other than Victory and Defeat change no progress and no counter, but the
            // events below are still added for them.
            switch (this.BattleResult.CompletionStatus)
            {
                case MissionCompletionStatus.Victory:
                    // Only a victory charges energy and records the mission as completed; the
                    // playcard template ids are passed along as a lazy sequence.
                    CompleteCampaignMission(context, mission, BattleResult.Playcards.Select(p => p.TemplateId));
                    break;
                case MissionCompletionStatus.Defeat:
                    var playerHelper = context.Resolve<PlayerHelper>();
                    // A defeat resets the counter under the key "PveVictorySteak"; the key string
                    // must match the one the events tracker counts under.
                    playerHelper.EventsTracker.ResetCounterValue("PveVictorySteak");
                    break;
            }
            
            // Issue an event.
            context.Events.Add(new CampaignMissionCompletedEvent(mission.Id, mission.Chapter.Id, battle.BattleRoomId, this.BattleResult.CompletionStatus, this.BattleResult.VictoryType));
            // Reward is empty and stars are 0 here; the counters are summed over all playcards.
            // For example, with two playcards, one dead, and kills of 2 playcards plus 1 stuff on
            // the first and 1 playcard on the second: lostPlaycards is 1 and killedPlaycards is 3.
            var battleCompletedEvent = new BattleCompletedEvent(
                mapId: mission.Id,
                battleRoomId: battle.BattleRoomId, 
                completionStatus: this.BattleResult.CompletionStatus,
                reward: new ItemsWithQuantity(),
                turnNumber: this.BattleResult.Turn,
                roundNumber: this.BattleResult.Round,
                stars: 0,
                lostPlaycards: BattleResult.Playcards.Count(p => p.IsDead),
                killedPlaycards: BattleResult.Playcards.Sum(p => p.Kills.Count(k => k.VictimIsPlaycard)),
                attacksMade: BattleResult.Playcards.Sum(p => p.Attacks),
                stepsMade: BattleResult.Playcards.Sum(p => p.Steps),
                victoryType: BattleResult.VictoryType,
                utilityItemUseCount: BattleResult.Playcards.Sum(p => p.UtilityItemUseCount));
            // Events go in a fixed order: mission completed, battle completed, then the
            // per-playcard tracked events and premium car events.
            context.Events.Add(battleCompletedEvent);
            // Uses the same BattleResult, so kill, utility and playcard-used events mirror the
            // totals summed just above.
            GenerateMissionTrackedEvents(context);

            // Delete battle instance entity.
            battleEntity.Delete();
        }

        #endregion



        #region Public static methods

        /// <summary>
        /// Records a won campaign mission. While the tutorial's last mission is not completed, it
        /// subtracts the mission's PveEnergy cost and adds an event. It then creates the campaign
        /// entity if it is missing, resets the lose counter and adds the mission id to the
        /// completed set.
        /// </summary>
        public static void CompleteCampaignMission(ExecutionContext context, CampaignMission campaignMissionTemplate, IEnumerable<string> playcardsTemplates)
        {
            // All three arguments are checked up front, so a null fails before any energy is
            // subtracted or state is changed.
            if (context == null) throw new ArgumentNullException("context");
            if (campaignMissionTemplate == null) throw new ArgumentNullException("campaignMissionTemplate");
            if (playcardsTemplates == null) throw new ArgumentNullException("playcardsTemplates");

            // CampaignHelper gives both the tutorial status and the campaign entity lookup used
            // below.
            var campaignHelper = context.Resolve<CampaignHelper>();
            var playerHelper = context.Resolve<PlayerHelper>();

            // Check if tutorial is completed.
            if (!campaignHelper.TutorialLastMissionCompleted())
            {
                // Subtract energy for current battle.
                int energyCost = campaignMissionTemplate.EnergyCost;

                // Energy is only charged inside this branch, so once TutorialLastMissionCompleted
                // returns true, wins cost no PveEnergy here.
                StrategyCommand.Items.SubtractCost(new ItemsWithQuantity { { "PveEnergy", energyCost } }, context);

                // Issue an event.
                context.Events.Add(new PveEnergySpentEvent(energyCost, campaignMissionTemplate.Id));
            }
            
            // Create or update campaign entity.
            var campaignEntity = campaignHelper.Find(campaignMissionTemplate.Id);
            // The campaign entity is found by the mission template id and created on first need,
            // so GetCampaign below always receives an entity.
            if (campaignEntity == null)
            {
                campaignEntity = EntityWorldUtils.CreateCampaign(context.GameWorld.World, campaignMissionTemplate.Id);
            }

            // Reset lose streak for win.
            playerHelper.EventsTracker.ResetCounterValue("PveLoseSteak");

            // The component is read after the lose-streak reset; the order of these two steps does
            // not matter because they touch different state.
            var campaign = campaignHelper.GetCampaign(campaignEntity);

            // Last completed mission is a first time completed mission
            var lastCompletedMission = !campaign.CompletedMissionIds.Contains(campaignMissionTemplate.Id);
            
            // True only when the id is not yet in CompletedMissionIds, i.e. the first win of this
            // mission.
            if (lastCompletedMission)
            {
                // Replaying a mission that was already completed leaves LastCompletedMissionId
                // unchanged.
                campaign.LastCompletedMissionId = campaignMissionTemplate.Id;
            }
            
            // Added after the first-time check, so that check sees the set as it was before this
            // win.
            campaign.CompletedMissionIds.Add(campaignMissionTemplate.Id);
        }

        #endregion



        #region Private methods

        /// <summary>
        /// Issues tracked events by the game.
        /// </summary>
        private void GenerateMissionTrackedEvents(ExecutionContext context)
        {
            // Adds tracking events for each playcard (its kills, utility item use and a
            // playcard-used summary), then for the premium car and its kills if one took part.
            if (context == null) throw new ArgumentNullException("context");

            var gameData = context.GameData;
            
            foreach (var playcardResult in BattleResult.Playcards)
            {
                // Get weapon type.
                var weapon = playcardResult.RangedWeaponTemplateId != null
                           ? gameData.GetWeaponTemplate(playcardResult.RangedWeaponTemplateId)
                           : playcardResult.MeleeWeaponTemplateId != null
                           ? gameData.GetWeaponTemplate(playcardResult.MeleeWeaponTemplateId)
                           : null;

                // Get default skin.
                var defaultSkin = gameData.FindPlaycardTemplate(playcardResult.TemplateId)?.Skins.FirstOrDefault(s => s.IsDefault);

                // Get skin set.
                var skinSet = gameData.GetPlaycardSkinSets(false).FirstOrDefault(ss => ss.Skins.Any(s => s.Id == defaultSkin?.Id));

                // Generate kill events.
                foreach (var killResult in playcardResult.Kills)
                {
                    // Get victim weapon type.
                    var victimWeapon = killResult.VictimWeaponTemplateId != null
                                     ? gameData.GetWeaponTemplate(killResult.VictimWeaponTemplateId)
                                     : null;

                    // Only kills whose victim is stuff or a playcard are turned into events; the
                    // victim weapon is already looked up by then, even for skipped kills.
                    if (!killResult.VictimIsStuff && !killResult.VictimIsPlaycard) continue; // Only kills of stuff and playcards are tracked.

                    // Get victim default skin.
                    var victimDefaultSkin = gameData.FindPlaycardTemplate(killResult.VictimTemplateId)?.Skins.FirstOrDefault(s => s.IsDefault);

                    // Get victim skin set.
                    var victimSkinSet = gameData.GetPlaycardSkinSets(false).FirstOrDefault(ss => ss.Skins.Any(s => s.Id == victimDefaultSkin?.Id));

                    // The killer's weapon type is the ranged weapon if one is set, otherwise the
                    // melee weapon, otherwise WeaponType.None. A kill counts as a team kill when
                    // the victim and killer team ids are equal.
                    context.Events.Add(new BattleKillEvent(
                        isVictory: BattleResult.CompletionStatus == MissionCompletionStatus.Victory,
                        playcardTemplateId: playcardResult.TemplateId,
                        playcardWeaponType: weapon?.Type ?? WeaponType.None,
                        victimTemplateId: killResult.VictimTemplateId,
                        victimWeaponType: victimWeapon?.Type ?? WeaponType.None,
                        victimIsStuff: killResult.VictimIsStuff,
                        isTeamKill: killResult.VictimTeamId == killResult.KillerTeamId,
                        killWeaponTemplateId: killResult.KillWeaponTemplateId,
                        killUtilityItemTemplateId: killResult.KillUtilityItemTemplateId,
                        killAbilityTemplateId: killResult.KillAbilityTemplateId,
                        playcardSkinTemplateId: playcardResult.SkinTemplateId,
                        playcardDefaultSkinSetTemplateId: skinSet?.Id,
                        victimSkinTemplateId: killResult.VictimSkinTemplateId,
                        victimDefaultSkinSetTemplateId: victimSkinSet?.Id,
                        isMultiplayerMatch: false,
                        premiumCarTemplateId: string.Empty));
                }

                // Generate utility item use events.
                if (playcardResult.UtilityItemIsUsed)
                {
                    // Added only when the playcard's UtilityItemIsUsed flag is set; the reported
                    // use count comes from the result as is.
                    context.Events.Add(new BattleUtilityItemUsedEvent(
                        playcardTemplateId: playcardResult.TemplateId, 
                        utilityItemTemplateId: playcardResult.UtilityItemTemplateId, 
                        useCount: playcardResult.UtilityItemUseCount));
                }

                // Generate playcard used event.
                context.Events.Add(new BattlePlaycardUsedEvent(
                    isVictory: BattleResult.CompletionStatus == MissionCompletionStatus.Victory,
                    isMultiplayerMatch: false, 
                    templateId: playcardResult.TemplateId,
                    weaponType: weapon?.Type ?? WeaponType.None, 
                    weaponTemplateId: weapon?.Id,
                    utilityItemTemplateId: playcardResult.UtilityItemTemplateId,
                    skinTemplateId: playcardResult.SkinTemplateId,
                    defaultSkinSetTemplateId: skinSet?.Id,
                    kills: playcardResult.Kills?.Count ?? 0,
                    attacks: playcardResult.Attacks,
                    steps: playcardResult.Steps,
                    level: playcardResult.Level));
            }

            // Without a premium car, no car events are added, so the null-coalescing in the loop
            // below never applies after this check.
            if (BattleResult.PremiumCar == null) return;

            // The premium car event also carries BattleResult.RealMoneySpent, which no other event
            // here reports.
            context.Events.Add(new BattlePremiumCarUsedEvent(
                isVictory: BattleResult.CompletionStatus == MissionCompletionStatus.Victory,
                isMultiplayerMatch: false,
                templateId: BattleResult.PremiumCar.TemplateId,
                kills: BattleResult.PremiumCar.Kills?.Count ?? 0,
                useCount: BattleResult.PremiumCar.UseCount,
                realMoneySpent: BattleResult.RealMoneySpent));

            // Generate kill events.
            foreach (var killResult in BattleResult.PremiumCar?.Kills ?? new OrderedSet<PlaycardKillResult>())
            {
                // Get victim weapon type.
                var victimWeapon = killResult.VictimWeaponTemplateId != null
                                 ? gameData.GetWeaponTemplate(killResult.VictimWeaponTemplateId)
                                 : null;

                // Same filter as for playcard kills: only stuff and playcard victims produce
                // events.
                if (!killResult.VictimIsStuff && !killResult.VictimIsPlaycard) continue; // Only kills of stuff and playcards are tracked.

                // Get victim default skin.
                var victimDefaultSkin = gameData.FindPlaycardTemplate(killResult.VictimTemplateId)?.Skins.FirstOrDefault(s => s.IsDefault);

                // Get victim skin set.
                var victimSkinSet = gameData.GetPlaycardSkinSets(false).FirstOrDefault(ss => ss.Skins.Any(s => s.Id == victimDefaultSkin?.Id));

                // Car kills have no playcard, so playcard fields are empty strings or None, and
                // the car's template id identifies the killer instead.
                context.Events.Add(new BattleKillEvent(
                    isVictory: BattleResult.CompletionStatus == MissionCompletionStatus.Victory,
                    playcardTemplateId: string.Empty,
                    playcardWeaponType: WeaponType.None,
                    victimTemplateId: killResult.VictimTemplateId,
                    victimWeaponType: victimWeapon?.Type ?? WeaponType.None,
                    victimIsStuff: killResult.VictimIsStuff,
                    isTeamKill: killResult.VictimTeamId == killResult.KillerTeamId,
                    killWeaponTemplateId: killResult.KillWeaponTemplateId,
                    killUtilityItemTemplateId: killResult.KillUtilityItemTemplateId,
                    killAbilityTemplateId: killResult.KillAbilityTemplateId,
                    playcardSkinTemplateId: string.Empty,
                    playcardDefaultSkinSetTemplateId: string.Empty,
                    victimSkinTemplateId: killResult.VictimSkinTemplateId,
                    victimDefaultSkinSetTemplateId: victimSkinSet?.Id,
                    isMultiplayerMatch: false,
                    premiumCarTemplateId: BattleResult.PremiumCar.TemplateId));
            }
        }

        /// <summary>
        /// Sets the car, playcard and deck card items recorded on the battle component back to
        /// Occupation.None. Then, for each reported playcard whose item still exists, it calls
        /// ReEquipItemIfExist for its utility, armor and ammo slots.
        /// </summary>
        private void ReleaseItems(BattleComponent battle, ExecutionContext context)
        {
            // Both arguments are checked before any occupation changes, so a null leaves every
            // item occupied.
            if (battle == null) throw new ArgumentNullException("battle");
            if (context == null) throw new ArgumentNullException("context");

            var itemsHelper = context.Resolve<ItemsHelper>();

            // Free playcard items and deck card item.
            var playcardItemIds = battle.PlaycardItemIds;
            // The component's ItemIds are the deck card items here and are released the same way
            // as the playcards.
            var deckCardItemIds = battle.ItemIds;
            var carItemId = battle.CarItemId;

            // A car item id of 0 means the battle had no car, so nothing is released for it.
            if (carItemId != 0) StrategyCommand.Items.ChangeInstanceOccupation(carItemId, Occupation.None, context);
            foreach (var item in playcardItemIds) StrategyCommand.Items.ChangeInstanceOccupation(item, Occupation.None, context);
            foreach (var item in deckCardItemIds) StrategyCommand.Items.ChangeInstanceOccupation(item, Occupation.None, context);

            foreach (var playcardResult in BattleResult.Playcards) // process all items used on battle
            {
                var itemEntity = itemsHelper.Find(playcardResult.ItemId);

                // A playcard result whose item entity can no longer be found is skipped without
                // error.
                if (itemEntity == null) continue;

                var playcard = itemsHelper.GetPlaycard(itemEntity);

                // The utility slot is handled only when the result marks the item as used; armor
                // and ammo below are handled whenever their slot id is non-zero, used or not.
                if (playcardResult.UtilityItemIsUsed && playcard.UtilityItemId != 0)
                {
                    // If utility item has been used, take it off.
                    StrategyCommand.Items.ReEquipItemIfExist(playcard, playcard.UtilityItemId, ItemSlot.Utility, context);
                }
                // A slot id of 0 means nothing is equipped in that slot.
                if (playcard.ArmorItemId != 0) // If armor item has been used, take it off.
                {
                    StrategyCommand.Items.ReEquipItemIfExist(playcard, playcard.ArmorItemId, ItemSlot.Armor, context);
                }
                // Same rule for ammo: handled whenever the slot holds an item.
                if (playcard.AmmoItemId != 0) // If ammo item has been used, take it off.
                {
                    StrategyCommand.Items.ReEquipItemIfExist(playcard, playcard.AmmoItemId, ItemSlot.Ammo, context);
                }
            }
        }

        /// <summary>
        /// Sets a premium car's status, squad membership and shell stock after a battle. If the car
        /// is not found by item id, nothing changes. The target shell count is MaxShells minus
        /// UseCount, floored at 0; for example, 5 and 2 give 3, and 5 and 7 give 0.
        /// </summary>
        private static void ApplyPremiumCarResult(PremiumCarResult premiumCarResult, ExecutionContext context)
        {
            var itemsHelper = context.Resolve<ItemsHelper>();
            var gameTime = context.Resolve<GameTime>();
            var gameData = context.Resolve<GameData>();
            // Returning here also skips the shell and reload steps, because they all depend on
            // this car.
            var premiumCarItem = itemsHelper.FindPremiumCar(premiumCarResult.ItemId);

            if (premiumCarItem == null) return;

            // Calculate the amount of shells have to be at the player's space.
            var shelles = Math.Max(0, premiumCarResult.MaxShells - premiumCarResult.UseCount);

            // A trial car becomes Unavailable after any battle it took part in. A rented car
            // becomes Unavailable only once its TimeUntilEnd value is below the current game
            // ticks.
            if (premiumCarItem.Status == PremiumCarStatus.Trial)
            {
                premiumCarItem.Status = PremiumCarStatus.Unavailable;

                // Issue an event.
                context.Events.Add(new PremiumCarTrialFinishedEvent(
                    carItemId: premiumCarResult.ItemId,
                    templateId: premiumCarResult.TemplateId,
                    gameTime: gameTime.Span,
                    timeUntilEnd: TimeSpan.FromTicks(premiumCarItem.TimeUntilEnd),
                    status: premiumCarItem.Status.ToString(),
                    previousStatus: PremiumCarStatus.Trial.ToString()));
            }
            else if (premiumCarItem.Status == PremiumCarStatus.Rented && premiumCarItem.TimeUntilEnd < gameTime.Ticks)
            {
                premiumCarItem.Status = PremiumCarStatus.Unavailable;
                
                // Issue an event.
                context.Events.Add(new PremiumCarRentFinishedEvent(
                    carItemId: premiumCarResult.ItemId,
                    templateId: premiumCarResult.TemplateId,
                    gameTime: gameTime.Span,
                    timeUntilEnd: TimeSpan.FromTicks(premiumCarItem.TimeUntilEnd),
                    status: premiumCarItem.Status.ToString(),
                    previousStatus: PremiumCarStatus.Rented.ToString()));
            }

            // Check if a premium car is not available and it is at squad.
            if (premiumCarItem.Status == PremiumCarStatus.Unavailable)
            {
                // An unavailable car keeps no shells, so the shell update below removes everything
                // held.
                shelles = 0;

                var premiumCarComponent = itemsHelper.GetCar(premiumCarResult.ItemId);
                // The car is only taken out of the squad if it was in it; the replacement is the
                // first listed car whose component is not this one, whether or not that car was in
                // the squad before.
                if (premiumCarComponent.IsInSquad)
                {
                    premiumCarComponent.IsInSquad = false;
                    context.Events.Add(new CarRemovedFromSquadEvent(premiumCarComponent.TemplateId));

                    // If there was a car that was at squad at the moment of premium car rent/trial finish, automatically chose it for squad member of premium car.
                    var previousCarForSquad = itemsHelper.ListCars().Select(e => e.GetComponent<CarComponent>()).FirstOrDefault(c => c != premiumCarComponent);
                    if (previousCarForSquad != null)
                    {
                        previousCarForSquad.IsInSquad = true;
                        context.Events.Add(new CarAddedToSquadEvent(previousCarForSquad.TemplateId));
                    }
                }
            }

            // Update shelles.
            var shellTemplateId = gameData.PremiumCars[premiumCarResult.TemplateId].Shell.Id;
            // diff is the target minus the stock; for example, target 3 with 5 held gives -2 and
            // the subtract branch, and target 3 with 0 held gives 3 and AddItem(3).
            var quantity = itemsHelper.GetQuantity(shellTemplateId);
            var diff = shelles - quantity;
            if (diff != 0)
            {
                // When the stock is 0, diff equals the target, which is at least 0 and non-zero
                // here, so the else branch only adds.
                if (quantity > 0)
                {
                    if (diff > 0)
                    {
                        StrategyCommand.Items.AddItem(shellTemplateId, diff, context);
                    }
                    else
                    {
                        // The negative diff is passed to SubtractItem unchanged.
                        StrategyCommand.Items.SubtractItem(shellTemplateId, diff, context);
                    }
                }
                else
                {
                    StrategyCommand.Items.AddItem(shellTemplateId, diff, context);
                }
            }
            
            // Get actual value after update.
            quantity = itemsHelper.GetQuantity(shellTemplateId);

            // Check reload unit after update.
            if (premiumCarItem.Status == PremiumCarStatus.Rented && quantity == 0)
            {
                var processesHelper = context.Resolve<ProcessesHelper>();
                // Looks for an existing CarReloading process that involves this car item, so a
                // second reload is never started alongside it.
                var reloadingProcessEntity = processesHelper.List(ProcessType.CarReloading).FirstOrDefault(process => processesHelper.GetProcess(process).InvolvedItemIds.Contains(premiumCarResult.ItemId));

                if (reloadingProcessEntity == null)
                {
                    // The process ends one shell-recovery time after now; for example, with a
                    // recovery time of 10 minutes, the end is now plus 10 minutes in ticks.
                    var processId = processesHelper.GetNextProcessId();
                    var startTime = gameTime.Ticks;
                    var endTime = startTime + gameData.PremiumCars[premiumCarResult.TemplateId].OneShellRecoveryTime.Ticks;
                    var reloadingProcess = EntityWorldUtils.CreateCarReloadingProcess(context.GameWorld.World, processId, premiumCarResult.ItemId, shellTemplateId, startTime, endTime);
                    var process = processesHelper.GetProcess(reloadingProcess);

                    // The generic process event comes first, then the car-specific reloading event
                    // with the same id, times and current ticks.
                    context.Events.Add(new ProcessStartedEvent(process.Id, process.Type, startTime, endTime, process.InvolvedItemIds.ToArray()));
                    context.Events.Add(new CarReloadingProcessStartedEvent(premiumCarResult.TemplateId, shellTemplateId, process.Id, process.StartTime, process.EndTime, gameTime.Ticks));
                }
            }
        }

        #endregion



        #region Public methods

        /// <summary>
        /// Gets string representation of command for debugging and logging.
        /// </summary>
        public override string ToString()
        {
            // The command name without its suffix, followed by BattleResult's own string form.
            return $"{RemoveCommandSuffix(GetType().Name)}, Battle Result: {BattleResult}.";
        }

        #endregion
    }
}

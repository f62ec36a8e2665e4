/*
 * Brings a saved game world up to the current game data version, run as a server-side command
 * whose Commit does all the work. Commit returns at once when the world's stored data version
 * already equals the loaded game data version. Otherwise it runs a fixed sequence of private
 * static migrations, most on every upgrade and the rest only when the stored version is below a
 * version constant. The migrations all read and change the same entity world through helpers
 * resolved from the execution context, so their order matters: ids are renamed before items are
 * validated, and items are validated before processes and squads that refer to them. Any events
 * raised along the way are discarded at the end.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Utils;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using System.Linq;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
    /// <summary>
    /// Sealed command with no state of its own besides the static version thresholds; every
    /// migration reads and writes the world through the ExecutionContext passed to Commit.
    /// </summary>
    public sealed class MigrateToNewVersionCommand : ServerSideCommand
    {
        /// <summary>
        /// Each Version is the threshold for one guarded migration in Commit, which runs that step
        /// only when the world's stored GameDataVersion compares strictly lower. System.Version
        /// compares major, minor, build and revision in that order, so a world already at or past a
        /// threshold skips that step.
        /// </summary>
        private static readonly Version MigrateToSquadInitializeCommandCVersion = new Version("2020.1.20.0");
        private static readonly Version MigrateToMultipleSpecialOffers = new Version("2019.09.16.0");
        private static readonly Version MigrateNewPlaycardIdsVersion = new Version("2019.12.12.0");
        private static readonly Version MigrateCancelAllRaids = new Version("2020.02.20.0");
        private static readonly Version MigrateSpecialOfferDelay = new Version("2020.05.22.0");
        private static readonly Version MigrateCompaniesAndTrainingsVersion = new Version("2020.7.17.0");
        private static readonly Version MigrateEquippingTutorialVersion = new Version("2020.10.19.1");
        /// <summary>
        /// These three-part constants have an undefined revision, which System.Version treats as -1
        /// and orders below 0. A world stored with the same three parts plus a fourth part of 0 is
        /// therefore not below them, and the step is skipped for it.
        /// </summary>
        private static readonly Version MigrateEquippingTutorial2Version = new Version("2020.11.28");
        private static readonly Version MigrateVictoryTrackerForMultiplayerChristmasMapVersion = new Version("2020.12.17");
        private static readonly Version MigrateSubscriptionVersion = new Version("2020.12.28");
        private static readonly Version MigrateBattlePassVersion = new Version("2022.6.21.0");

        /// <summary>
        /// Returns the empty requirements block, so the command carries no preconditions of its own
        /// before Commit is called.
        /// </summary>
        public override RequirementsBlock GetCondition()
        {
            return RequirementsBlock.Empty;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            // The world is resolved from the context while the data comes from context.GameData.
            // The guarded checks below read the same version through context.GameWorld.
            GameWorld world = context.Resolve<GameWorld>();
            GameData data = context.GameData;
            // Exact equality is the only early exit. Any mismatch, whether the stored version is
            // older or newer, runs every unguarded migration below.
            if (world.GameDataVersion == data.Version)
                return;

            // Renaming playcard template ids must come before MigrateItems. That method deletes
            // every item whose template id is not found in game data, so items still carrying the
            // old ids would be lost.
            if (context.GameWorld.GameDataVersion < MigrateNewPlaycardIdsVersion)
            {
                MigrateNewPlaycardIds(context);
            }

            MigrateItems(context); // items may linked to other elements, so migrate them first

            // Daily quests and processes are cleaned after items. MigrateProcesses deletes
            // processes that point at item ids which no longer exist, and that includes items
            // MigrateItems has just removed.
            MigrateDailyQuests(context);
            MigrateProcesses(context);

            // MigrateShop replaces null shop collections with empty ones. The special-offer
            // migrations further down read those collections.
            MigrateShop(context);
            MigratePlayer(context); // compensate delta of expenses after system changes, so it shell go after all migrations below

            RestoreLostLeague(context, data); // fix mistake in old versions

            MigrateCampaign(context);
            MigrateGameEvent(context);

            // The guarded steps below each test the stored version again, so a world several
            // versions behind runs every step whose threshold it is below, in this order. For
            // example, a world just past the special-offer-delay threshold skips every step up to
            // and including SpecialOfferDelay and runs the ones after it.
            if (context.GameWorld.GameDataVersion < MigrateBattlePassVersion)
            {
                MigrateBattlePass(context);
            }

            if (context.GameWorld.GameDataVersion < MigrateToMultipleSpecialOffers)
            {
                MigrateMultipleSpecialOffers(context);
            }

            // This step shares its threshold with the id renaming at the top, and by this point
            // the world already uses the new template ids.
            if (context.GameWorld.GameDataVersion < MigrateNewPlaycardIdsVersion)
            {
                MigrateCompleteTutorial(context);
            }

            if (context.GameWorld.GameDataVersion < MigrateToSquadInitializeCommandCVersion)
            {
                // Squad initialization takes First() of the starting car and indexes playcards by
                // the starting squad's template ids. MigrateItems, which ran earlier, grants any
                // of those that were missing.
                MigrateToSquadInitializeCommand(context);
            }

            if (context.GameWorld.GameDataVersion < MigrateCancelAllRaids)
            {
                CancelAllRaids(context);
            }

            if (context.GameWorld.GameDataVersion < MigrateSpecialOfferDelay)
            {
                SpecialOfferDelay(context);
            }

            if (context.GameWorld.GameDataVersion < MigrateCompaniesAndTrainingsVersion)
            {
                MigrateCompaniesAndTrainings(context);
            }

            if(context.GameWorld.GameDataVersion < MigrateEquippingTutorialVersion)
            {
                MigrateEquippingTutorial(context);
            }

            if (context.GameWorld.GameDataVersion < MigrateEquippingTutorial2Version)
            {
                MigrateEquippingTutorial2(context);
            }

            if (context.GameWorld.GameDataVersion < MigrateVictoryTrackerForMultiplayerChristmasMapVersion)
            {
                MigrateVictoryTrackerForMultiplayerChristmasMap(context);
            }

            if (context.GameWorld.GameDataVersion < MigrateSubscriptionVersion)
            {
                MigrateSubscription(context);
            }

            // CarAddedToSquadEvent and any events raised by the item, reward and playcard calls
            // are dropped here, so none of the migrations produce visible events.
            context.Events.Clear(); // clear any events that are might be added by Migrate* functions
        }        

        #region Migrations

        /// <summary>
        /// Re-bases every active game event from real-world dates onto game time, and deletes
        /// events that are gone from game data or already finished.
        /// </summary>
        private static void MigrateGameEvent(ExecutionContext context)
        {
            GameEventHelper gameEventHelper = context.Resolve<GameEventHelper>();
            GameData gameData = context.Resolve<GameData>();
            GameTime gameTime = context.Resolve<GameTime>();
            PlayerHelper playerHelper = context.Resolve<PlayerHelper>();
            // Real-world offsets are measured from the player's current date and time, then added
            // to gameTime.Ticks. This turns calendar dates into game-time ticks.
            DateTime playerDateTimeNow = playerHelper.GetPlayerDateTimeNow();

            // Ids are collected and deleted after the loop, so the list from gameEventHelper is
            // never changed while it is being enumerated.
            List<string> droppedEvent = new List<string>();

            // update active event if exist
            foreach (GameEventComponent gameEvent in gameEventHelper.List())
            {
                GameParameters.Event gameDataEvent = gameData.FindEvent(gameEvent.EventId);
                if (gameDataEvent == null)
                {
                    droppedEvent.Add(gameEvent.EventId);
                    continue;
                }

                // Example: if the event finishes three days after the player's now, the offset is
                // three days in ticks, and EndTime becomes gameTime.Ticks plus that offset. A
                // finish date already in the past gives a negative offset, and the event is
                // dropped.
                long eventEndInTicks = (gameDataEvent.FinishDateTime - playerDateTimeNow).Ticks;
                if (eventEndInTicks < 0)
                {
                    droppedEvent.Add(gameEvent.EventId);
                    continue;
                }

                gameEvent.EndTime = gameTime.Ticks + eventEndInTicks;
                // Stage bounds are re-based the same way. A stage that has already started gets a
                // StartTime before gameTime.Ticks. Stages are not dropped here, even when their
                // finish lies in the past.
                foreach (GameEventStage stage in gameEvent.Stages)
                {
                    EventStage stageData = gameData.GetEventStage(stage.StageId);
                    TimeSpan startDelta = stageData.StartDateTime - playerDateTimeNow;
                    TimeSpan finishDelta = stageData.FinishDateTime - playerDateTimeNow;
                    stage.StartTime = gameTime.Ticks + startDelta.Ticks;
                    stage.EndTime = gameTime.Ticks + finishDelta.Ticks;
                    
                    // Only the stage whose id matches CurrentStage gets its times copied across.
                    // The current stage is held as a separate object that the Stages loop does not
                    // update.
                    if(gameEvent.CurrentStage == null || gameEvent.CurrentStage.StageId != stage.StageId)
                        continue;

                    // update current stage
                    gameEvent.CurrentStage.StartTime = stage.StartTime;
                    gameEvent.CurrentStage.EndTime = stage.EndTime;
                }
            }

            // clean dropped events
            foreach (string eventId in droppedEvent)
            {
                // FindEntity may return null for an id, and the null-conditional call skips
                // deletion in that case.
                Artemis.Entity gameEventEntity = gameEventHelper.FindEntity(eventId);
                gameEventEntity?.Delete();
            }
        }

        /// <summary>
        /// Repairs campaign progress after missions have been removed from game data or inserted
        /// before the player's last completed mission. Each newly backfilled mission has its
        /// rewards rolled, and the rolls are granted once, summed over all campaigns.
        /// </summary>
        private static void MigrateCampaign(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            GameData gameData = context.Resolve<GameData>();
            CampaignHelper campaignHelper = context.Resolve<CampaignHelper>();
            ItemsWithQuantity rewards = new ItemsWithQuantity();
            // Campaign entities are found by the "CAMPAIGN" group name. Entities in that group
            // without a CampaignComponent are ignored.
            foreach (Artemis.Entity campaignEntity in context.GameWorld.World.GroupManager.GetEntities("CAMPAIGN"))
            {
                CampaignComponent campaign = campaignEntity.GetComponent<CampaignComponent>();
                if (campaign == null)
                    continue;

                // A campaign with no last completed mission has no progress to repair and is left
                // as it is.
                if (string.IsNullOrEmpty(campaign.LastCompletedMissionId))
                    continue;

                // clean outdated missions
                campaign.CompletedMissionIds.RemoveWhere(id => !gameData.HasCampaignMission(id));

                // If every completed id was unknown, both progress pointers are cleared, and the
                // campaign then looks as if nothing was completed.
                if (campaign.CompletedMissionIds.Count == 0)
                {
                    campaign.LastAwardedMissionId = campaign.LastCompletedMissionId = null;
                    continue;
                }

                // guess completed mission by last awarded mission
                CampaignMission lastCompletedMission = gameData.FindCampaignMission(campaign.LastCompletedMissionId);

                // reset current chapter progress if some mission has been removed
                if (lastCompletedMission == null)
                {
                    string completedMissionId = campaign.CompletedMissionIds.First();
                    CampaignMission lastChapterMission = gameData.GetCampaignMission(completedMissionId).Chapter.FirstChapter.FirstMission;
                    for (lastCompletedMission = lastChapterMission;
                        lastCompletedMission.NextMission != null && campaign.CompletedMissionIds.Contains(lastCompletedMission.NextMission.Id);
                        lastCompletedMission = lastCompletedMission.NextMission)
                    {
                        // just find the las one in the list
                    }

                    campaign.LastCompletedMissionId = lastCompletedMission.Id;
                    campaign.LastAwardedMissionId = lastCompletedMission.Id;
                }

                // guess last received reward
                CampaignMission lastAwardedMission = campaign.LastAwardedMissionId != null ? gameData.FindCampaignMission(campaign.LastAwardedMissionId) : null;
                // If the last awarded mission is unknown, it falls back to the first required
                // mission of the last completed mission. With no requirements, each step of the
                // null-conditional chain lets it become null.
                if (lastAwardedMission == null)
                    campaign.LastAwardedMissionId = lastCompletedMission?.RequiredMissions?.FirstOrDefault()?.Id;
                
                CampaignMission campaignMission = campaign.LastCompletedMissionId != null ? gameData.FindCampaignMission(campaign.LastCompletedMissionId) : null;
                if (campaignMission == null)
                    continue;

                // add all previous missions
                IEnumerable<CampaignMission> previousMissions = campaignHelper.GetPreviousMissions(campaignMission);
                foreach (CampaignMission previousMission in previousMissions)
                {
                    if (campaign.CompletedMissionIds.Contains(previousMission.Id))
                        continue;

                    campaign.CompletedMissionIds.Add(previousMission.Id);

                    // drop rewards
                    MagicBag<ItemDrop> bag = new MagicBag<ItemDrop>(20, 1);
                    foreach (ItemDrop rewardItem in previousMission.Reward)
                        bag.Add(rewardItem, rewardItem.DropChance);

                    if (bag.IsEmpty)
                        continue;

                    GameRandom random = context.Random;
                    foreach (ItemDrop itemDrop in bag.ChooseFromAll(random))
                        rewards.Increment(itemDrop.Item.Id, Math.Abs(random.Next(itemDrop.QuantityMin, itemDrop.QuantityMax + 1)));
                }
            }

            // Assign rewards
            if (rewards.Any())
                StrategyCommand.Items.AddReward(rewards, context);
        }

        /// <summary>
        /// Does two things for worlds below the companies-and-trainings threshold. It backfills
        /// previous campaign missions, paying rewards only for tutorial missions. It then dissolves
        /// every playcard training process into plain experience rewards given to the squad.
        /// </summary>
        private static void MigrateCompaniesAndTrainings(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            GameData gameData = context.Resolve<GameData>();
            ItemsWithQuantity rewards = new ItemsWithQuantity();

            // add missions that gives training feature
            CampaignHelper campaignHelper = context.Resolve<CampaignHelper>();
            foreach (Artemis.Entity campaignEntity in context.GameWorld.World.GroupManager.GetEntities("CAMPAIGN"))
            {
                CampaignComponent campaign = campaignEntity.GetComponent<CampaignComponent>();
                if (campaign == null)
                    continue;

                if (string.IsNullOrEmpty(campaign.LastCompletedMissionId))
                    continue;

                // guess completed mission by last awarded mission (LastCompletedMissionId is introduced in 2019.12.12)
                CampaignMission lastCompletedMission = gameData.FindCampaignMission(campaign.LastCompletedMissionId);
                if (lastCompletedMission == null)
                    continue;

                // add all previous missions
                IEnumerable<CampaignMission> previousMissions = campaignHelper.GetPreviousMissions(lastCompletedMission);
                foreach (CampaignMission previousMission in previousMissions)
                {
                    if (campaign.CompletedMissionIds.Contains(previousMission.Id))
                        continue;

                    campaign.CompletedMissionIds.Add(previousMission.Id);
                    
                    // Non-tutorial missions are marked completed without any reward roll. Only ids
                    // containing "Tutorial", matched case-sensitively, reach the drop below.
                    if(!previousMission.Id.Contains("Tutorial"))
                        continue;

                    // drop rewards
                    MagicBag<ItemDrop> bag = new MagicBag<ItemDrop>(20, 1);
                    foreach (ItemDrop rewardItem in previousMission.Reward)
                        bag.Add(rewardItem, rewardItem.DropChance);

                    if (bag.IsEmpty)
                        continue;

                    GameRandom random = context.Random;
                    foreach (ItemDrop itemDrop in bag.ChooseFromAll(random))
                        rewards.Increment(itemDrop.Item.Id, Math.Abs(random.Next(itemDrop.QuantityMin, itemDrop.QuantityMax + 1)));
                }
            }

            // Assign rewards
            if (rewards.Any())
                StrategyCommand.Items.AddReward(rewards, context);


            // Convert existing trainings
            ItemsWithQuantity experienceRewards = new ItemsWithQuantity();
            ItemsHelper playercardHelper = context.Resolve<ItemsHelper>();
            ProcessesHelper processesHelper = context.Resolve<ProcessesHelper>();

            // Each PlaycardTraining process is deleted in this loop. Other process types are left
            // untouched.
            foreach (Artemis.Entity processEntity in processesHelper.List())
            {
                var process = processesHelper.GetProcess(processEntity);

                if (process.Type != ProcessType.PlaycardTraining)
                    continue;

                // A training with no involved items has no playcard to credit, so it is only
                // deleted.
                if (process.InvolvedItemIds == null || process.InvolvedItemIds.Count == 0)
                {
                    processEntity.Delete();
                    continue;
                }

                // The first involved item is treated as the trained playcard. Its
                // "TrainingExperience" parameter, defaulting to 0, is added under that playcard's
                // template id, so two trainings on cards of the same template add up. Example: 150
                // and 200 give 350.
                int playerdardId = process.InvolvedItemIds.First();
                PlaycardComponent playercard = playercardHelper.GetPlaycard(playerdardId);
                int trainingExperience = process.Parameters.GetAndCastValueOrDefault("TrainingExperience", 0);
                experienceRewards.Increment(playercard.TemplateId, trainingExperience);
                // Every involved item is freed from its occupation before the process is removed,
                // so no item stays occupied by a process that no longer exists.
                foreach (int id in process.InvolvedItemIds)
                    StrategyCommand.Items.ChangeInstanceOccupation(id, Occupation.None, context);

                processEntity.Delete();
            }

            // assignToSquad is passed only for the experience rewards; the mission rewards above
            // are granted without it.
            if (experienceRewards.Any())
                StrategyCommand.Items.AddReward(experienceRewards, context, assignToSquad: true);
        }

        /// <summary>
        /// Copies the old set of completed special offer ids into the newer dictionary form, giving
        /// each id a value of 0.
        /// </summary>
        private static void SpecialOfferDelay(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            GameData gameData = context.GameData;
            GameTime gameTime = context.Resolve<GameTime>();
            ShopHelper shopHelper = context.Resolve<ShopHelper>();
            ShopComponent shop = shopHelper.GetShop();

            // A shop with no completed offer ids has nothing to convert.
            if (shop.CompletedSpecialOfferIds == null || shop.CompletedSpecialOfferIds.Count < 1) return; // no completed offers

            // A non-empty dictionary means the conversion already happened, so the method never
            // adds to an existing dictionary. Dictionary.Add would throw on a key that is already
            // present.
            if ((shop.CompletedSpecialOffers?.Count ?? 0) > 0) return; // completed offers have been migrated

            if (shop.CompletedSpecialOffers == null) shop.CompletedSpecialOffers = new Dictionary<string, long>();
            foreach (var so in shop.CompletedSpecialOfferIds)
                shop.CompletedSpecialOffers.Add(so, 0);
        }

        /// <summary>
        /// Cancels every running raid, frees the items it occupied and refunds one "DroneCharge"
        /// per raid. For example, three raids in progress give three charges.
        /// </summary>
        private static void CancelAllRaids(ExecutionContext context)
        {
            ItemsWithQuantity rewards = new ItemsWithQuantity();

            ProcessesHelper processesHelper = context.Resolve<ProcessesHelper>();
            foreach (Artemis.Entity processEntity in processesHelper.List())
            {
                var process = processesHelper.GetProcess(processEntity);

                if (process.Type != ProcessType.Raid)
                    continue;

                foreach (int involvedItemId in process.InvolvedItemIds)
                    StrategyCommand.Items.ChangeInstanceOccupation(involvedItemId, Occupation.None, context);

                rewards.Increment("DroneCharge", 1);
                processEntity.Delete();
            }

            PlayerComponent player = context.Resolve<PlayerHelper>().GetPlayer();
            // The "RaidsFound" tracker is removed as well, so no raid tracker value from before
            // the cancellation remains.
            if (player.Trackers.ContainsKey("RaidsFound"))
                player.Trackers.Remove("RaidsFound");

            if (rewards.Any())
                StrategyCommand.Items.AddReward(rewards, context);
        }

        /// <summary>
        /// Places the starting squad's car in the squad and assigns the four starting playcards to
        /// squad slots 1 to 4, unless four playcards already hold a slot.
        /// </summary>
        private void MigrateToSquadInitializeCommand(ExecutionContext context)
        {
            GameWorld gameWorld = context.Resolve<GameWorld>();
            var itemsHelper = gameWorld.Strategy.Items;
            GameData gameData = context.Resolve<GameData>();

            // set car
            SquadTemplate squadTemplate = gameData.Global.StartingSquad;
            // The first car of the starting template is used. First() needs at least one such car,
            // which MigrateItems grants earlier in Commit.
            var carEntity = itemsHelper.ListCars(squadTemplate.Car.Id).First();            
            var car = itemsHelper.GetCar(carEntity);
            if (!car.IsInSquad)
            {
                car.IsInSquad = true;
                // This event is added to context.Events, which Commit clears at the end.
                context.Events.Add(new CarAddedToSquadEvent(car.TemplateId));
            }

            // set playercards
            var playercardsById = itemsHelper.ListPlaycards().Select(itemsHelper.GetPlaycard).ToDictionary(p => p.TemplateId, p => p);
            // A SquadOrdinalNumber of 0 means the playcard has no squad slot. Exactly four slotted
            // cards is taken to mean the squad is already set up, and any other count goes on to
            // assign the slots.
            if (playercardsById.Count(p => p.Value.SquadOrdinalNumber != 0) == 4)
                return; // squad already initialized

            StrategyCommand.Playcards.AddToSquad(playercardsById[squadTemplate.Playcard1.Id].Id, 1, context);
            StrategyCommand.Playcards.AddToSquad(playercardsById[squadTemplate.Playcard2.Id].Id, 2, context);
            StrategyCommand.Playcards.AddToSquad(playercardsById[squadTemplate.Playcard3.Id].Id, 3, context);
            StrategyCommand.Playcards.AddToSquad(playercardsById[squadTemplate.Playcard4.Id].Id, 4, context);
        }

        /// <summary>
        /// Removes "TutorialMission2" from every campaign and moves pointers that named it back to
        /// "TutorialMission1". For players below gang level 6 it then marks missions 1 and 3
        /// completed with rewards, gives them an upgraded tutorial playcard and recomputes their
        /// gang level.
        /// </summary>
        private static void MigrateCompleteTutorial(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            // migrate tutorial
            foreach (Artemis.Entity campaignEntity in context.GameWorld.World.GroupManager.GetEntities("CAMPAIGN"))
            {
                CampaignComponent campaign = campaignEntity.GetComponent<CampaignComponent>();
                if (campaign == null || !campaign.CompletedMissionIds.Contains("TutorialMission2"))
                    continue;

                // This is reached only when TutorialMission2 is present, so the set is non-empty.
                // A campaign that lacks TutorialMission1 makes the whole migration throw.
                if(campaign.CompletedMissionIds.Any() && !campaign.CompletedMissionIds.Contains("TutorialMission1"))
                    throw new InvalidOperationException("World does not contain TutorialMission1");

                campaign.CompletedMissionIds.Remove("TutorialMission2");
                if (campaign.LastAwardedMissionId == "TutorialMission2")
                    campaign.LastAwardedMissionId = "TutorialMission1";

                if (campaign.LastCompletedMissionId == "TutorialMission2")
                    campaign.LastCompletedMissionId = "TutorialMission1";
            }

            PlayerHelper playerHelper = context.Resolve<PlayerHelper>();
            // Players at gang level 6 or higher keep their campaigns as adjusted above and get
            // none of the tutorial rewards or card changes below.
            if (playerHelper.GangLevel >= 6) // has been chosen tutorial for 1v1 war
                return;

            GameData gameData = context.Resolve<GameData>();
            string[] missionIds = { "TutorialMission1", "TutorialMission3" };
            ItemsWithQuantity rewards = new ItemsWithQuantity();

            CampaignHelper campaignHelper = context.Resolve<CampaignHelper>();
            // The first mission id also serves as the campaign id: the campaign is found by it, or
            // created under it when it is missing.
            string campaignId = missionIds[0];

            Artemis.Entity tutorialCampaignEntity = campaignHelper.Find(campaignId)
                ?? EntityWorldUtils.CreateCampaign(context.GameWorld.World, campaignId);

            CampaignComponent tutorialCampaign = campaignHelper.GetCampaign(tutorialCampaignEntity);
            foreach (string missionId in missionIds)
            {
                // Missions already completed are skipped, and so are missions missing from game
                // data. Only the rest get LastCompletedMissionId and LastAwardedMissionId set to
                // them, in array order, so mission 3 ends up last when both are new.
                if (tutorialCampaign.CompletedMissionIds != null && tutorialCampaign.CompletedMissionIds.Contains(missionId))
                    continue;

                CampaignMission mission = gameData.FindCampaignMission(missionId);
                if (mission == null)
                    continue;

                if (tutorialCampaign.CompletedMissionIds == null)
                    tutorialCampaign.CompletedMissionIds = new HashSet<string>();

                tutorialCampaign.CompletedMissionIds.Add(missionId);
                tutorialCampaign.LastCompletedMissionId = missionId;
                MagicBag<ItemDrop> bag = new MagicBag<ItemDrop>(20, 1);
                foreach (ItemDrop rewardItem in mission.Reward)
                    bag.Add(rewardItem, rewardItem.DropChance);

                if (!bag.IsEmpty)
                {
                    GameRandom random = context.Random;
                    foreach (ItemDrop itemDrop in bag.ChooseFromAll(random))
                        rewards.Increment(itemDrop.Item.Id, Math.Abs(random.Next(itemDrop.QuantityMin, itemDrop.QuantityMax + 1)));
                }

                tutorialCampaign.LastAwardedMissionId = missionId;
            }

            // AddReward is called even when no mission dropped anything, so it receives an empty
            // set in that case.
            StrategyCommand.Items.AddReward(rewards, context);

            // migrate items
            ItemsHelper itemsHelper = context.Resolve<ItemsHelper>();
            // When no "Ivan" playcard exists, one is added and looked up again. First() then
            // expects AddItem to have created a playcard entity for that id.
            Artemis.Entity ivanEntity = itemsHelper.ListPlaycards("Ivan").FirstOrDefault();
            if (ivanEntity == null)
            {
                // add a card if it is not here
                StrategyCommand.Items.AddItem("Ivan", 1, context);
                ivanEntity = itemsHelper.ListPlaycards("Ivan").First();
            }

            StrategyCommand.Items.AddItem("Ivan", 1, context);

            PlaycardComponent ivanCard = itemsHelper.GetPlaycard(ivanEntity);
            ItemComponent ivanItem = itemsHelper.GetItem(ivanEntity);

            // increase level of one card to 8/2 so it can be wounded without making all the playercards team unusable
            PlaycardLevelTemplate playerCardLevelTemplate = context.GameData.FindPlaycardLevelTemplate(ivanCard.Level);
            ItemsWithQuantity cost = StrategyCommand.Playcards.GetPlaycardUpgradeCost(playerCardLevelTemplate, ivanItem);
            if (cost != null)
            {
                var buffHelper = context.Resolve<BuffHelper>();
                cost = buffHelper.GetPlaycardUpgradeCost(cost);
                if (StrategyCommand.Check.HasEnoughItems(context, cost) != true)
                    StrategyCommand.Items.AddReward(cost, context);
            }

            StrategyCommand.Playcards.UpgradePlaycard(ivanItem.Id, context);

            // update gang level
            PlayerComponent player = playerHelper.GetPlayer();
            // Gang level is recalculated from items after the card upgrade, because the upgrade
            // can change the value GetGangLevel returns.
            player.GangLevel = itemsHelper.GetGangLevel();
        }

        /// <summary>
        /// Renames playcard template ids from the old set to the new one: on playcard items, and on
        /// the unlocked, free and bought item lists of the shop. Items of the listed old ids that
        /// are not playcards keep their template id.
        /// </summary>
        private static void MigrateNewPlaycardIds(IServiceProvider context)
        {
            const string TemporaryIdPrefix = "TEMP_";

            // "CurlyTony" maps to a temporary id rather than straight to "BorisRazor", because
            // "BorisRazor" is itself renamed in the same pass. After all renames, the temporary id
            // is turned into "BorisRazor" at the end of the method.
            var replaces = new Dictionary<string, string>
            {
                {"BorisRazor", "President"}, 
                {"CandyMan", "Ludmila"}, 
                {"Cannibal", "Teresa"}, 
                {"CurlyTony", TemporaryIdPrefix+ "BorisRazor"},
                {"Gambino", "Bishop"},
                {"JackTorrance", "Avila"},
                {"JoeTheBarber", "Ivan"},
                {"Sonador", "Paca"},
                {"Viho", "Agnes"},
                {"Vincent", "Nora"},
                {"Eisenhower", "Surgeon"},
                {"Morgan", "Bigman"},
                {"Tess", "Jixer"},
                {"FudoHarada", "Behemoth"}
            };
            ItemsHelper itemsHelper = context.Resolve<ItemsHelper>();
            foreach (Artemis.Entity itemEntity in itemsHelper.List())
            {
                ItemComponent item = itemsHelper.GetItem(itemEntity);
                string oldItemTemplateId = item.TemplateId;
                // The check uses the template id read before the change. Each item is renamed at
                // most once, so no rename is chained into another.
                if (!replaces.ContainsKey(oldItemTemplateId))
                    continue;

                if (!itemEntity.HasComponent<PlaycardComponent>())
                    continue;

                PlaycardComponent playercard = itemEntity.GetComponent<PlaycardComponent>();
                // ItemComponent and PlaycardComponent each hold their own TemplateId, and both are
                // set so they stay equal.
                item.TemplateId = replaces[oldItemTemplateId];
                playercard.TemplateId = replaces[oldItemTemplateId];
            }

            // Update shop
            ShopHelper shopHelper = context.Resolve<ShopHelper>();
            ShopComponent shop = shopHelper.GetShop();

            // Unlocked items
            var unlockedItemsToReplace = new List<string>();
            foreach (string itemId in shop.UnlockedItems)
            {
                if (replaces.ContainsKey(itemId))
                    unlockedItemsToReplace.Add(itemId);
            }

            foreach (string itemId in unlockedItemsToReplace)
                shop.UnlockedItems.Remove(itemId);

            foreach (string itemId in unlockedItemsToReplace)
                shop.UnlockedItems.Add(replaces[itemId]);

            // Free items
            var freeItemsToReplace = new Dictionary<string, int>();
            foreach (string itemId in shop.FreeItems.Keys)
            {
                if (replaces.ContainsKey(itemId))
                    freeItemsToReplace.Add(itemId, shop.FreeItems[itemId]);
            }

            foreach (string itemId in freeItemsToReplace.Keys)
                shop.FreeItems.Remove(itemId);

            foreach (KeyValuePair<string, int> freeItem in freeItemsToReplace)
                shop.FreeItems.Add(replaces[freeItem.Key], freeItem.Value);

            // Bought items
            var boughtItemsToReplace = new Dictionary<string, int>();
            foreach (string itemId in shop.BoughtItems.Keys)
            {
                if (replaces.ContainsKey(itemId))
                    boughtItemsToReplace.Add(itemId, shop.BoughtItems[itemId]);
            }

            foreach (string itemId in boughtItemsToReplace.Keys)
                shop.BoughtItems.Remove(itemId);

            foreach (KeyValuePair<string, int> boughtItem in boughtItemsToReplace)
                shop.BoughtItems.Add(replaces[boughtItem.Key], boughtItem.Value);

            // Clean up temporal creations
            Artemis.Entity temporalEntity = itemsHelper.ListPlaycards(TemporaryIdPrefix + "BorisRazor").FirstOrDefault();
            if (temporalEntity != null)
            {
                // Update item
                ItemComponent temporalItem = itemsHelper.GetItem(temporalEntity);
                PlaycardComponent temporalPlaycard = temporalEntity.GetComponent<PlaycardComponent>();
                temporalPlaycard.TemplateId = "BorisRazor";
                temporalItem.TemplateId = "BorisRazor";
            }

            // The same temporary-to-final rename is applied to each shop list, carrying quantities
            // across.
            if (shop.UnlockedItems.Contains(TemporaryIdPrefix + "BorisRazor"))
            {
                shop.UnlockedItems.Remove(TemporaryIdPrefix + "BorisRazor");
                shop.UnlockedItems.Add("BorisRazor");
            }

            if (shop.FreeItems.ContainsKey(TemporaryIdPrefix + "BorisRazor"))
            {
                int freeItemsQuantity = shop.FreeItems[TemporaryIdPrefix + "BorisRazor"];
                shop.FreeItems.Remove(TemporaryIdPrefix + "BorisRazor");
                shop.FreeItems.Add("BorisRazor", freeItemsQuantity);
            }

            if (shop.BoughtItems.ContainsKey(TemporaryIdPrefix + "BorisRazor"))
            {
                int boughtItemsQuantity = shop.BoughtItems[TemporaryIdPrefix + "BorisRazor"];
                shop.BoughtItems.Remove(TemporaryIdPrefix + "BorisRazor");
                shop.BoughtItems.Add("BorisRazor", boughtItemsQuantity);
            }
        }

        /// <summary>
        /// Replaces the single current special offer with a dictionary of active offers mapped to
        /// their expiry ticks. It drops expired ones and activates every pending offer with the
        /// time it has left.
        /// </summary>
        private static void MigrateMultipleSpecialOffers(ExecutionContext context)
        {
            GameTime time = context.Resolve<GameTime>();
            ShopHelper shopHelper = context.Resolve<ShopHelper>();
            ShopComponent shop = shopHelper.GetShop();
            PlayerComponent player = context.Resolve<PlayerHelper>().GetPlayer();

            // The pending set is replaced with a new empty set, whatever it held before. Pending
            // offers are then read from shopHelper instead of from this field.
            shop.PendingSpecialOfferIds = new OrderedSet<string>();

            if (shop.ActiveSpecialOffers == null)
                shop.ActiveSpecialOffers = new Dictionary<string, long>();

            // The current offer carries over only when it is set and its expiration is later than
            // time.Ticks. Either way, the single-offer fields are then cleared.
            if (!string.IsNullOrEmpty(shop.CurrentSpecialOfferId) && shop.CurrentSpecialOfferExpiration > time.Ticks)
            {
                // if active offer is not out-of-date then move it to ActiveSpecialOffers
                shop.ActiveSpecialOffers.Add(shop.CurrentSpecialOfferId, shop.CurrentSpecialOfferExpiration);
            }

            shop.CurrentSpecialOfferId = null;
            shop.CurrentSpecialOfferExpiration = 0;

            // cleanup expired offers
            string[] inactiveOffers = shop.ActiveSpecialOffers
                .Where(specialOffer => specialOffer.Value <= context.Time.Ticks)
                .Select(specialOffer => specialOffer.Key)
                .ToArray();

            foreach (string offerKey in inactiveOffers)
                shop.ActiveSpecialOffers.Remove(offerKey);

            var triggeredOffers = shopHelper.GetPendingSpecialOffers();
            foreach (SpecialOffer specialOffer in triggeredOffers)
            {
                // For an offer with a start date, the time already elapsed since that date is
                // subtracted and the result is clamped at zero. Example: a 7-day offer that
                // started on day 5, for a player created on day 0 with 10 days of game time
                // elapsed, has 7 − 5 = 2 days left, and expires at context.Time.Span plus 2 days.
                TimeSpan offerLeft = specialOffer.Duration;
                if (specialOffer.StartDate.HasValue)
                {
                    offerLeft -= player.CreationDate + context.Time.Span - specialOffer.StartDate.Value;
                    if (offerLeft < TimeSpan.Zero)
                        offerLeft = TimeSpan.Zero;
                }

                shop.ActiveSpecialOffers.Add(specialOffer.Id, (context.Time.Span + offerLeft).Ticks);
            }
        }

        /// <summary>
        /// Clears season and league ids on the player when game data no longer defines them, and
        /// clears the league whenever no season remains.
        /// </summary>
        private static void RestoreLostLeague(IServiceProvider context, GameData gameData)
        {
            // Fix the issue when season or/and league ids are missing in players component.
            // The issue appear due to it was discovered later - than component associated paremeters were added.

            PlayerHelper playerHelper = context.Resolve<PlayerHelper>();
            PlayerComponent player = playerHelper.GetPlayer();

            // clear season id if associated season has been removed from game parameters
            if (!string.IsNullOrEmpty(player.Season))
            {
                Season season;
                if (!gameData.TryGetSeason(player.Season, out season))
                    player.Season = null;
            }

            // clear league id if associated league has been removed from game parameters
            if (!string.IsNullOrEmpty(player.League))
            {
                League league;
                if (!gameData.TryGetLeague(player.League, out league))
                    player.League = null;
            }

            // clear ids if league and season are not available together
            if (string.IsNullOrEmpty(player.Season))
                player.League = null;
        }

        /// <summary>
        /// Deletes daily quest entities whose id is unknown to game data, and every entity after
        /// the first that shares an id.
        /// </summary>
        private static void MigrateDailyQuests(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            GameData gameData = context.GameData;
            DailyQuestsHelper dailyQuestsHelper = context.Resolve<DailyQuestsHelper>();

            HashSet<string> usedIds = new HashSet<string>(StringComparer.Ordinal);

            foreach (var daliQuestEntity in dailyQuestsHelper.List())
            {
                DailyQuestComponent dailyQuest = dailyQuestsHelper.GetDailyQuest(daliQuestEntity);
                // HashSet.Add returns false for an id already seen, so the first entity with an id
                // is kept and later duplicates are deleted. An unknown id is deleted before it is
                // added to the set.
                if (!gameData.HasDailyQuest(dailyQuest.Id) || !usedIds.Add(dailyQuest.Id))
                    daliQuestEntity.Delete();
            }
        }

        /// <summary>
        /// Normalizes the player component: it drops unknown achievements and periodic rewards,
        /// repairs a missing creation date, fills null collections and resets daily quest timing.
        /// It also raises training slots to the free minimum and recomputes squad power when unset.
        /// </summary>
        private static void MigratePlayer(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            GameData gameData = context.GameData;
            ItemsHelper itemsHelper = context.Resolve<ItemsHelper>();
            GameTime time = context.Resolve<GameTime>();

            PlayerComponent player = context.Resolve<PlayerHelper>().GetPlayer();

            int starCaseCost = itemsHelper.GetQuantity(gameData.CaseSettings.StarCaseCost.Item.Id);
            if (starCaseCost > Math.Abs(gameData.CaseSettings.StarCaseCost.Quantity))
                StrategyCommand.Items.SubtractItem("Star", Math.Abs(gameData.CaseSettings.StarCaseCost.Quantity) - starCaseCost, context, null, true);

            if (player.AchievementCompletionDates != null && player.AchievementCompletionDates.Count > 0)
            {
                // Achievement ids are copied into a separate set, and known ids are removed from
                // the copy. Only unknown ids are left to delete from the player's dictionary,
                // which is therefore not changed while being enumerated.
                HashSet<string> achievementsToRemove = new HashSet<string>(player.AchievementCompletionDates.Keys, StringComparer.Ordinal);
                achievementsToRemove.RemoveWhere(gameData.HasAchievement);
                foreach (string achievementId in achievementsToRemove)
                {
                    player.AchievementCompletionDates.Remove(achievementId);
                }
            }

            // A creation date within a day of DateTime.MinValue is treated as unset. It is rebuilt
            // as the calendar date of UtcNow minus the game time span, so a span of 10 days gives
            // the date 10 days ago, and the day of week is kept in step.
            if (player.CreationDate < DateTime.MinValue + TimeSpan.FromDays(1))
            {
                player.CreationDate = (DateTime.UtcNow - time.Span).Date;
                player.CreationDayOfWeek = player.CreationDate.DayOfWeek;
            }

            if (player.SplitTests == null)
            {
                player.SplitTests = new Dictionary<string, string>();
            }

            if (player.RaidCounterByType == null)
            {
                player.RaidCounterByType = new Dictionary<string, int>();
            }

            if (player.CrossPromoIds == null)
            {
                // Cross-promo and completed daily quest id sets compare case-insensitively, unlike
                // the ordinal sets used for cleanup elsewhere in this command.
                player.CrossPromoIds = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            }

            if (player.CompletedDailyQuestIds == null)
            {
                player.CompletedDailyQuestIds = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            }

			if (player.NumberRouletteSpin == null)
			{
				player.NumberRouletteSpin = new Dictionary<string, int>(1);
			}

            // The last refresh time is recomputed on every upgrade, not only when missing, from
            // the current UTC time and the game time span.
            player.LastDailyQuestRefreshTime = context.Resolve<DailyQuestsHelper>().GetInitLastDailyQuestRefreshTime(DateTime.UtcNow, time.Span);

            // Training slots are raised to the free-slot count from settings when below it, and
            // never lowered.
            if (player.TrainingSlots < gameData.TrainingSettings.FreeSlots)
                player.TrainingSlots = gameData.TrainingSettings.FreeSlots;

            if (player.SquadPower <= 0) // field appeared in 2019.10.09
            {
                player.SquadPower = itemsHelper.GetSquadPower();
            }

            if (player.PeriodicRewards != null && player.PeriodicRewards.Count> 0)
            {
                // A periodic reward is removed when game data no longer knows its id or its
                // EndTime is strictly before time.Ticks. The keys are collected into a list first,
                // so the dictionary is not changed during enumeration.
                List<string> expired = player.PeriodicRewards.Keys.Where(periodicRewardId => !gameData.HasPeriodicReward(periodicRewardId) ||
                                                                                              player.PeriodicRewards[periodicRewardId].EndTime < time.Ticks)
                                                                  .ToList();
                foreach (string id in expired)
                    player.PeriodicRewards.Remove(id);
            }
        }

        /// <summary>
        /// Drops shop entries that refer to unknown item templates or special offers, fills null
        /// collections, seeds shop randomness where unset, and keeps one cycle-reward timer for
        /// each valid cycle-reward lot.
        /// </summary>
        private static void MigrateShop(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            GameData gameData = context.GameData;
            GameTime time = context.Resolve<GameTime>();
            ShopHelper shopHelper = context.Resolve<ShopHelper>();

            ShopComponent shop = shopHelper.GetShop();
            // Each collection is handled in one of three ways: a non-empty one is filtered, a null
            // one is replaced with an empty one, and an empty one is left as it is.
            if (shop.UnlockedItems != null && shop.UnlockedItems.Count > 0)
            {
                shop.UnlockedItems.RemoveWhere(itemId => !gameData.HasItemTemplate(itemId));
            }
            else if (shop.UnlockedItems == null)
            {
                shop.UnlockedItems = new OrderedSet<string>();
            }

            if (shop.FreeItems != null && shop.FreeItems.Count > 0)
            {
                // For dictionaries the keys are copied into a set, known ids are removed from the
                // copy, and the leftovers are deleted from the shop. The dictionary is never
                // changed while its keys are enumerated.
                HashSet<string> freeItemsToRemove = new HashSet<string>(shop.FreeItems.Keys, StringComparer.Ordinal);
                freeItemsToRemove.RemoveWhere(gameData.HasItemTemplate);
                foreach (string itemTemplate in freeItemsToRemove)
                    shop.FreeItems.Remove(itemTemplate);
            }
            else if (shop.FreeItems == null)
            {
                shop.FreeItems = new Dictionary<string, int>();
            }

            if (shop.BoughtItems != null && shop.BoughtItems.Count > 0)
            {
                HashSet<string> boughtItemsToRemove = new HashSet<string>(shop.BoughtItems.Keys, StringComparer.Ordinal);
                boughtItemsToRemove.RemoveWhere(gameData.HasItemTemplate);
                foreach (string itemTemplate in boughtItemsToRemove)
                    shop.BoughtItems.Remove(itemTemplate);
            }
            else if (shop.BoughtItems == null)
            {
                shop.BoughtItems = new Dictionary<string, int>();
            }

            if (shop.CompletedSpecialOfferIds != null && shop.CompletedSpecialOfferIds.Count > 0)
            {
                shop.CompletedSpecialOfferIds.RemoveWhere(id => !gameData.HasSpecialOffer(id));
            }
            else if (shop.CompletedSpecialOfferIds == null)
            {
                shop.CompletedSpecialOfferIds = new OrderedSet<string>();
            }

            if (shop.PurchasedSpecialOfferIds != null && shop.PurchasedSpecialOfferIds.Count > 0)
            {
                shop.PurchasedSpecialOfferIds.RemoveWhere(id => !gameData.HasSpecialOffer(id));
            }
            else if (shop.PurchasedSpecialOfferIds == null)
            {
                shop.PurchasedSpecialOfferIds = new OrderedSet<string>();
            }

            if (shop.CompletedSpecialOffers != null && shop.CompletedSpecialOffers.Count > 0)
            {
                HashSet<string> completedOffersToRemove = new HashSet<string>(shop.CompletedSpecialOffers.Keys, StringComparer.Ordinal);
                completedOffersToRemove.RemoveWhere(gameData.HasSpecialOffer);
                foreach (string id in completedOffersToRemove)
                    shop.CompletedSpecialOffers.Remove(id);
            }
            else if (shop.CompletedSpecialOffers == null)
            {
                shop.CompletedSpecialOffers = new Dictionary<string, long>();
            }

            if (shop.PendingSpecialOfferIds != null && shop.PendingSpecialOfferIds.Count > 0)
            {
                shop.PendingSpecialOfferIds.RemoveWhere(id => !gameData.HasSpecialOffer(id));
            }
            else if (shop.PendingSpecialOfferIds == null)
            {
                shop.PendingSpecialOfferIds = new OrderedSet<string>();
            }

            if (shop.ActiveSpecialOffers != null && shop.ActiveSpecialOffers.Count > 0)
            {
                HashSet<string> activeOffersToRemove = new HashSet<string>(shop.ActiveSpecialOffers.Keys, StringComparer.Ordinal);
                activeOffersToRemove.RemoveWhere(gameData.HasSpecialOffer);
                foreach (string id in activeOffersToRemove)
                    shop.ActiveSpecialOffers.Remove(id);
            }
            else if (shop.ActiveSpecialOffers == null)
            {
                shop.ActiveSpecialOffers = new Dictionary<string, long>();
            }

            // An unknown current special offer clears both its id and its expiration, so the two
            // fields stay consistent.
            if (shop.CurrentSpecialOfferId != null && !gameData.HasSpecialOffer(shop.CurrentSpecialOfferId))
            {
                shop.CurrentSpecialOfferId = null;
                shop.CurrentSpecialOfferExpiration = 0;
            }

            // A seed of 0 is treated as unset and replaced with a value from the context's random
            // source. Seeds that are already set are left alone.
            if (shop.CarShopSeed == 0)
                shop.CarShopSeed = context.Random.Next();

            if (shop.PlaycardShopSeed == 0)
                shop.PlaycardShopSeed = context.Random.Next();

            if (shop.TalentShopSeed == 0)
                shop.TalentShopSeed = context.Random.Next();

            if (shop.WeaponShopSeed == 0)
                shop.WeaponShopSeed = context.Random.Next();

            if (shop.CycleRewardTimers == null)
            {
                shop.CycleRewardTimers = new Dictionary<string, long>();
            }

            var ackLots = new HashSet<string>();
            // Keys are copied to an array before the checks, and removals happen in a second loop,
            // so the timer dictionary is never changed while being enumerated.
            string[] cyclePricesIdsCopy = shop.CycleRewardTimers.Keys.ToArray();
            foreach (string cyclePriceId in cyclePricesIdsCopy)
            {
                ShopLot shopLot = gameData.FindShopLot(cyclePriceId);
                // A timer is dropped when its lot is missing, is not a cycle-reward lot, has no
                // cycle period, or has a negative period. These are the same rules used below to
                // decide which lots get a timer.
                if (shopLot == null || shopLot.Shop != ShopType.CycleReward || shopLot.CyclePeriod == null || shopLot.CyclePeriod.Value.Ticks < 0)
                {
                    ackLots.Add(cyclePriceId);
                }
            }

            foreach (var item in ackLots)
            {
                shop.CycleRewardTimers.Remove(item);
            }

            // Every valid cycle-reward lot without a timer gets one from GetInitCycleRewardTimer,
            // based on current UTC time, game time span and the lot's period. Existing timers are
            // kept.
            foreach (ShopLot shopLot in gameData.GetShopLots())
            {
                if (shopLot.Shop != ShopType.CycleReward || shopLot.CyclePeriod == null || shopLot.CyclePeriod.Value.Ticks < 0 ||
                    shop.CycleRewardTimers.ContainsKey(shopLot.Id))
                    continue;

                shop.CycleRewardTimers[shopLot.Id] = shopHelper.GetInitCycleRewardTimer(DateTime.UtcNow, time.Span, shopLot.CyclePeriod.Value);
            }
        }

        /// <summary>
        /// Validates every owned item against game data and resets playcard stats and dangling
        /// equipment references. It also grants any starting items, starting squad members or
        /// premium cars the player lacks.
        /// </summary>
        private static void MigrateItems(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            GameData gameData = context.GameData;
            ItemsHelper itemsHelper = context.Resolve<ItemsHelper>();
            GameRandom random = context.Resolve<GameRandom>();

            // The starting items are built with the resolved GameRandom, and the starting squad's
            // car and four playcards are added at one each. Below, any template the player already
            // owns is struck from this list, so only missing templates are granted.
            ItemsWithQuantity itemsToAdd = gameData.Global.StartingItems.ToItems(random);

            SquadTemplate squadTemplate = gameData.Global.StartingSquad;
            itemsToAdd.Increment(squadTemplate.Car.Id, 1);
            itemsToAdd.Increment(squadTemplate.Playcard1.Id, 1);
            itemsToAdd.Increment(squadTemplate.Playcard2.Id, 1);
            itemsToAdd.Increment(squadTemplate.Playcard3.Id, 1);
            itemsToAdd.Increment(squadTemplate.Playcard4.Id, 1);

            foreach (Artemis.Entity item in itemsHelper.List())
            {
                ItemComponent itemComponent = itemsHelper.GetItem(item);
                // The template is struck off before its validity is checked, so an owned item that
                // is then deleted still counts as owned for this step.
                if (itemsToAdd.ContainsKey(itemComponent.TemplateId))
                    itemsToAdd.Remove(itemComponent.TemplateId);

                ItemTemplate itemTemplate = gameData.FindItemTemplate(itemComponent.TemplateId);
                if (itemTemplate == null)
                {
                    item.Delete();
                    continue;
                }

                if (itemTemplate.Type != ItemType.Playcard)
                {
                    continue;
                }

                // A playcard item with no PlaycardComponent, or whose template has no playcard
                // data, is removed through RemoveInstance rather than a plain entity delete.
                PlaycardComponent playercard = item.GetComponent<PlaycardComponent>();
                PlaycardTemplate playercardTemplate = gameData.FindPlaycardTemplate(itemComponent.TemplateId);
                if (playercard == null || playercardTemplate == null)
                {
                    StrategyCommand.Items.RemoveInstance(itemComponent.Id, context);
                    continue;
                }

                if (playercard.TalentTemplateIds != null && playercard.TalentTemplateIds.Count > 0)
                {
                    playercard.TalentTemplateIds.RemoveWhere(talentTemplateId => !gameData.HasTalentTemplate(talentTemplateId));
                }

                // Each equipment slot holds an item instance id. A slot whose item no longer
                // exists is set to 0, which is the value this code writes for an empty slot.
                if (itemsHelper.Find(playercard.RangeWeaponItemId) == null)
                {
                    playercard.RangeWeaponItemId = 0;
                }

                if (itemsHelper.Find(playercard.MeleeWeaponItemId) == null)
                {
                    playercard.MeleeWeaponItemId = 0;
                }

                if (itemsHelper.Find(playercard.UtilityItemId) == null)
                {
                    playercard.UtilityItemId = 0;
                }

                if (itemsHelper.Find(playercard.SkinItemId) == null)
                {
                    playercard.SkinItemId = 0;
                }

                if (itemsHelper.Find(playercard.AmmoItemId) == null)
                {
                    playercard.AmmoItemId = 0;
                }

                if (itemsHelper.Find(playercard.ArmorItemId) == null)
                {
                    playercard.ArmorItemId = 0;
                }

                if (playercard.EquippedItems != null && playercard.EquippedItems.Count > 0)
                {
                    playercard.EquippedItems.RemoveWhere(equipmentTemplateId =>
                                                                    !gameData.HasPlaycardEquipment(equipmentTemplateId));
                }
                else if (playercard.EquippedItems == null)
                {
                    playercard.EquippedItems = new HashSet<string>();
                }

                // Evasion, action points and speed are overwritten from the current template, and
                // the melee damage bonus is reset to 0 for every valid playcard, whatever values
                // it held.
                playercard.Evasion = playercardTemplate.Evasion;
                playercard.ActionPoints = playercardTemplate.ActionPoints;
                playercard.Speed = playercardTemplate.Speed;
                playercard.MeleeDamageBonus = 0;
            }


            if (itemsToAdd.Any())
            {
                StrategyCommand.Items.AddReward(itemsToAdd, context);
            }

            // Every premium car the player holds none of is granted once. Cars already held in any
            // quantity are skipped.
            ReadOnlyList<PremiumCar> premiumCars = context.GameData.GetPremiumCars();
            foreach (PremiumCar premiumCar in premiumCars)
            {
                if (itemsHelper.GetQuantity(premiumCar.Car.Id) > 0)
                    continue;

                StrategyCommand.Items.AddItem(premiumCar.Car.Id, 1, context);
            }
        }

        /// <summary>
        /// Deletes processes of the two unused types, finished free-healing processes, and any
        /// process that points at an item that no longer exists. For that last case, it first frees
        /// every item the process occupied.
        /// </summary>
        private static void MigrateProcesses(ExecutionContext context)
        {
            GameTime gameTime = context.Resolve<GameTime>();
            ProcessesHelper processesHelper = context.Resolve<ProcessesHelper>();
            ItemsHelper items = context.Resolve<ItemsHelper>();

            foreach (Artemis.Entity processEntity in processesHelper.List())
            {
                var process = processesHelper.GetProcess(processEntity);

                if(process.Type == ProcessType.Unused1 || process.Type == ProcessType.Unused2)
                {
                    processEntity.Delete();
                    continue;
                }

                if (process.Type == ProcessType.FreeHealing && process.IsFinished(gameTime))
                {
                    processEntity.Delete();
                    continue;
                }
                
                // Processes with no involved items are kept unless one of the two checks above
                // already deleted them.
                if (process.InvolvedItemIds == null || process.InvolvedItemIds.Count == 0)
                    continue;

                // The flag is true when at least one involved item id no longer resolves to an
                // item, and only such processes are deleted below.
                bool hasItemReference = process.InvolvedItemIds.Any(itemId => items.Find(itemId) == null);
                if(!hasItemReference)
                    continue;

                // Occupation is cleared for every involved id, including the ones that still
                // exist, so the surviving items are not left occupied.
                foreach (int id in process.InvolvedItemIds)
                    StrategyCommand.Items.ChangeInstanceOccupation(id, Occupation.None, context);

                processEntity.Delete();
            }
        }

        /// <summary>
        /// Gives a player who is part-way through the equipping tutorial the equipment it expects.
        /// It does nothing when any playcard already has equipment or an equipping process is
        /// running.
        /// </summary>
        private static void MigrateEquippingTutorial(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            GameData gameData = context.Resolve<GameData>();

            ItemsHelper itemsHelper = context.Resolve<ItemsHelper>();
            bool hasEquipment = itemsHelper.ListPlaycards().Select(itemsHelper.GetPlaycard).Any(pl => pl.EquippedItems?.Any() ?? false);
            if(hasEquipment)
                return;

            ProcessesHelper processesHelper = context.Resolve<ProcessesHelper>();
            bool hasEquipingProcesses = processesHelper.List(ProcessType.PlaycardEquipping).Any();
            if (hasEquipingProcesses)
                return;

            // normally player should have one gun
            const string TutorialGunTemplateId = "Kamikazes_Ivan_1_Common";
            // Equipment items are the items whose template id is known as playcard equipment.
            // Having none means there is nothing to equip.
            List<ItemComponent> gunItems = itemsHelper.List()
                .Select(itemsHelper.GetItem)
                .Where(i => gameData.HasPlaycardEquipment(i.TemplateId))
                .ToList();

            if (gunItems.Count < 1)
                return;

            // Owning exactly one equipment item, and that item being the tutorial gun, is read as
            // the tutorial not having started, so nothing changes.
            if (gunItems.Count == 1 && gunItems[0].TemplateId == TutorialGunTemplateId)
                return; // tutorial has not been started

            // The "Ivan" playcard is preferred. Otherwise the first playcard whose template lists
            // items is chosen, and if neither exists the method returns.
            PlaycardComponent playcard = itemsHelper.ListPlaycards("Ivan").Select(itemsHelper.GetPlaycard).FirstOrDefault()
                ?? itemsHelper.ListPlaycards().Select(itemsHelper.GetPlaycard).FirstOrDefault(p => gameData.GetPlaycardTemplate(p.TemplateId).Items.Any());

            if (playcard == null)
                return;

            // The tutorial gun id is used for "Ivan". Any other card gets the first item id its
            // template lists. Only a template id is added to EquippedItems; no item instance is
            // moved.
            string tutorialGunId = playcard.TemplateId == "Ivan" ? TutorialGunTemplateId
                : gameData.GetPlaycardTemplate(playcard.TemplateId).Items.First().Id;

            if (playcard.EquippedItems == null)
                playcard.EquippedItems = new HashSet<string>();

            playcard.EquippedItems.Add(tutorialGunId);
            PlayerComponent player = context.Resolve<PlayerHelper>().GetPlayer();
            // Squad power is recomputed after the equipment change.
            player.SquadPower = itemsHelper.GetSquadPower();
        }

        /// <summary>
        /// Equips the tutorial gun on the "Ivan" playcard when the earlier equipping migration or
        /// an equipping process shows the tutorial has begun. It consumes one owned tutorial gun
        /// item and cancels any equipping process for that gun.
        /// </summary>
        private static void MigrateEquippingTutorial2(ExecutionContext context)
        {
            if(context == null)
                throw new ArgumentNullException(nameof(context));

            ItemsHelper itemsHelper = context.Resolve<ItemsHelper>();
            PlaycardComponent playcard = itemsHelper.ListPlaycards("Ivan")?.Select(itemsHelper.GetPlaycard).FirstOrDefault();
            if (playcard == null)
                return; // playcard hasn't been recreated in previous migration, so nothing to do here

            const string TutorialGunTemplateId = "Kamikazes_Ivan_1_Common";
            if (playcard.EquippedItems?.Contains(TutorialGunTemplateId) == true)
                return; // has been fixed in previous migration

            // Check whether tutorial was initialized by first migration

            bool hasEquipment = itemsHelper.ListPlaycards().Select(itemsHelper.GetPlaycard).Any(pl => pl.EquippedItems?.Any() == true);

            ProcessesHelper processesHelper = context.Resolve<ProcessesHelper>();
            List<ProcessComponent> equippingProcesses = processesHelper.List(ProcessType.PlaycardEquipping)?.Select(processesHelper.GetProcess).ToList();

            // This is true when some equipping process names an equipment template other than the
            // tutorial gun, compared case-insensitively; a missing parameter reads as empty and
            // also counts as different. Along with any playcard having equipment, it decides
            // whether to continue.
            bool isTutorialStarted = equippingProcesses != null && equippingProcesses.Any(p => 
                !string.Equals(p.Parameters.GetAndCastValueOrDefault("EquipmentTemplateId", string.Empty), TutorialGunTemplateId, StringComparison.InvariantCultureIgnoreCase));

            if (!hasEquipment && !isTutorialStarted)
                return; // tutorial hasn't been initialized

            // One tutorial gun item is subtracted only when the player holds at least one, so the
            // gun is moved from the inventory onto the card as an equipped template.
            Artemis.Entity itemEntity = itemsHelper.List(TutorialGunTemplateId)?.FirstOrDefault();
            if (itemEntity != null)
                StrategyCommand.Items.SubtractItem(TutorialGunTemplateId, 1, context, null, true);

            // The equipping process for the tutorial gun is found with the same case-insensitive
            // comparison and deleted through its entity, so the gun is not equipped a second time
            // when the process completes.
            ProcessComponent equippingProcess = equippingProcesses?.FirstOrDefault(p => string.Equals(p.Parameters.GetAndCastValueOrDefault("EquipmentTemplateId", string.Empty), TutorialGunTemplateId, StringComparison.InvariantCultureIgnoreCase));
            if (equippingProcess != null)
            {
                Artemis.Entity equippingProcessEntity = processesHelper.Get(equippingProcess.Id);
                equippingProcessEntity.Delete();
            }

            if (playcard.EquippedItems == null)
                playcard.EquippedItems = new HashSet<string>();

            playcard.EquippedItems.Add(TutorialGunTemplateId);
            PlayerComponent player = context.Resolve<PlayerHelper>().GetPlayer();
            player.SquadPower = itemsHelper.GetSquadPower();
        }

        /// <summary>
        /// Heals every wounded playcard for players who have battled or are in a tournament. It
        /// then raises the "VictoryTracker" counter, whose positive value marks the step as done.
        /// </summary>
        private static void MigrateVictoryTrackerForMultiplayerChristmasMap(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            PlayerHelper playerHelper = context.Resolve<PlayerHelper>();
            long victoryTrackerValue = playerHelper.EventsTracker.GetCounterValue("VictoryTracker");
            if (victoryTrackerValue > 0)
                return; // migration has already been applied

            ItemsHelper itemsHelper = context.Resolve<ItemsHelper>();
            PlayerComponent player = playerHelper.GetPlayer();

            // Healing is needed if LastBattleTime is above 1, a tournament id is set, or any
            // playcard is wounded. If none holds, the method returns without touching the counter.
            bool needHeal = player.LastBattleTime > 1 || !string.IsNullOrEmpty(player.TournamentId)
                            || itemsHelper.ListPlaycards().Any(p => p.HasComponent<WoundedComponent>());

            if(!needHeal)
                return;

            foreach (Artemis.Entity equipment in itemsHelper.ListPlaycards())
            {
                if (!equipment.HasComponent<WoundedComponent>())
                    continue;

                // Refresh follows RemoveComponent so the entity world re-evaluates the entity with
                // its changed set of components.
                equipment.RemoveComponent<WoundedComponent>();
                equipment.Refresh();
            }

            // recover playcards from defeat
            playerHelper.EventsTracker.ChangeCounterValue("VictoryTracker", 1);
        }

        /// <summary>
        /// Moves a player with an active or expired subscription onto the current subscription
        /// template. The template is picked in order: the one with id "Subscription", then the
        /// default, then the first non-trial one.
        /// </summary>
        private static void MigrateSubscription(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            PlayerHelper playerHelper = context.Resolve<PlayerHelper>();
            if(playerHelper.SubscriptionStatus == SubscriptionStatus.None) // has not been activated yet
                return;

            GameData gameData = context.Resolve<GameData>();
            Subscription subscription = gameData.FindSubscription("Subscription")
                ?? gameData.GetDefaultSubscription()
                ?? gameData.GetSubscriptions().FirstOrDefault(s => !s.IsTrial);
            
            // With no template available under any of the three lookups, the player's subscription
            // is cleared instead of being remapped.
            if (subscription == null)
            {
                playerHelper.ClearSubscription();
                return;
            }

            // subscription templates has been remade in 2020.10.15
            if (playerHelper.SubscriptionStatus == SubscriptionStatus.Active)
            {
                playerHelper.ActivateSubscription(subscription.Id);
            }
            else if (playerHelper.SubscriptionStatus == SubscriptionStatus.Expired)
            {
                // An expired subscription is activated under the new id and then completed at
                // once, so the player ends up expired on the new template. An active one is only
                // re-activated.
                playerHelper.ActivateSubscription(subscription.Id);
                playerHelper.CompleteSubscription();
            }
        }

        /// <summary>
        /// Deletes every battle pass entity, completed or active.
        /// </summary>
        private static void MigrateBattlePass(ExecutionContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            BattlePassHelper battlePassHelper = context.Resolve<BattlePassHelper>();

            // The passes are copied to an array first, so deleting entities does not change the
            // sequence being enumerated.
            BattlePassComponent[] battlePasses = battlePassHelper.List().ToArray();
            foreach (BattlePassComponent pass in battlePasses)
            {
                // clean all battle passes (completed or active), abuse type wasn't in use at that moment
                Artemis.Entity passEntity = battlePassHelper.GetEntity(pass.Id);
                passEntity.Delete();
            }
        }

        #endregion
    }
}

/*
 * Sends four playcards, the items equipped on them and a car on the raid mission currently held by
 * one tier. GetCondition validates the playcard list and queues the raid, car and playcard checks.
 * Commit looks up the raid's template, then reuses or creates the mission entity for its mission
 * template. It marks the car, the playcards and their items as on a mission, restarts the mission
 * with the current time, marks the raid started and copies the team onto the MissionComponent. One
 * event is raised per car, playcard and item taken, followed by one mission-start event and one
 * raid-start event.
 */
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Evrino.MadDogs.Game.Commands.Strategy.Raids
{
    public sealed class StartRaidMissionCommand : StrategyCommand
    {
        public RaidMissionTier Tier { get; set; }
        public string UniqueId { get; set; }
        /// <summary>
        /// Must hold exactly four ids, or GetCondition throws. Commit stores this same list object
        /// on the MissionComponent.
        /// </summary>
        public List<int> PlaycardItemIds { get; set; }
        public int CarItemId { get; set; }
        public override RequirementsBlock GetCondition()
        {
            // These checks throw instead of adding a failing requirement, so a missing or wrongly
            // sized list fails before any requirement is built.
            if (PlaycardItemIds == null)
                throw new InvalidOperationException(string.Format("{0} parameter is not set.", nameof(PlaycardItemIds)));
            if (PlaycardItemIds.Count != 4)
                throw new InvalidOperationException(string.Format("{0} parameter is out of range.", nameof(PlaycardItemIds)));

            RequirementsBlock requirement;

            requirement = new RequirementsBlock();
            requirement.Add(Check.RaidMissionIsAvailable, Tier);
            requirement.Add(Check.RaidMissionIsNotStarted, Tier);
            requirement.Add(Check.NoMissionsAreStarted);
            // For each id, the existence check is marked OnCheckFailure.Stop and is queued ahead
            // of the type and occupation checks on that id.
            requirement.Add(Check.ItemIsExists, CarItemId, OnCheckFailure.Stop);
            requirement.Add(Check.ItemTypeIs, CarItemId, ItemType.Car);
            requirement.Add(Check.ItemIsNotOccupied, CarItemId);

            foreach (int playcardItemId in PlaycardItemIds)
            {
                requirement.Add(Check.ItemIsExists, playcardItemId, OnCheckFailure.Stop);
                requirement.Add(Check.ItemTypeIs, playcardItemId, ItemType.Playcard, OnCheckFailure.Stop);
                requirement.Add(Check.PlaycardIsNotBusy, playcardItemId);
            }

            // Queued last, after the raid, the car and every playcard have been checked on their
            // own.
            requirement.Add(Check.RaidMissionRequirements, Tier, PlaycardItemIds, CarItemId);

            return requirement;
        }

        protected override void Commit(ExecutionContext context)
        {
            RaidMissionsHelper raidMissionsHelper = context.Resolve<RaidMissionsHelper>();
            Entity entityRaidMission = raidMissionsHelper.Get(Tier);
            RaidMissionComponent raidMissionComponent = raidMissionsHelper.GetRaidMission(entityRaidMission);
            var raidMission = context.GameData.GetRaidMissionTemplate(raidMissionComponent.TemplateId);

            MissionTemplate missionTemplate = raidMission.Mission;
            MissionsHelper missionsHelper = context.Resolve<MissionsHelper>();
            ItemsHelper itemsHelper = context.Resolve<ItemsHelper>();

            // A mission entity that already exists for this template is reused; otherwise a new
            // one is created for it.
            Entity entityMission = missionsHelper.Find(missionTemplate.Id) ?? EntityWorldUtils.CreateMission(context.GameWorld.World, missionTemplate, true);
            
            // The OrderedSet collapses an item id shared by several playcards into one entry, so
            // that item is occupied and reported only once.
            var missionItemIds = new OrderedSet<int>();
            // Stays null when CarItemId is zero and is then passed as null to both start events.
            string carTemplateId = null;
            
            //добавляем машину на миссию
            if (CarItemId != 0)
            {
                CarComponent carComponent = itemsHelper.GetCar(CarItemId);
                Items.ChangeInstanceOccupation(CarItemId, Occupation.OnMission, context);
                carTemplateId = carComponent.TemplateId;
                context.Events.Add(new CarTakenToMissionEvent(missionTemplate.Id, carComponent.TemplateId));
            }

            List<string> missionPlaycardTemplateIds = new List<string>();
            foreach (int playcardItemId in PlaycardItemIds)
            {
                Items.ChangeInstanceOccupation(playcardItemId, Occupation.OnMission, context);

                PlaycardComponent playcardComponent = itemsHelper.GetPlaycard(playcardItemId);
                // All three slots are added even when they hold zero; the zero is removed after
                // the loop.
                missionItemIds.Add(playcardComponent.MeleeWeaponItemId);
                missionItemIds.Add(playcardComponent.RangeWeaponItemId);
                missionItemIds.Add(playcardComponent.UtilityItemId);

                missionPlaycardTemplateIds.Add(playcardComponent.TemplateId);
                context.Events.Add(new PlaycardTakenToMissionEvent(missionTemplate.Id, playcardComponent.TemplateId));
            }
            // Drops the zero id, which is the value the car branch treats as "no item". For
            // example, slots 5,0,7 and 5,0,0 build the set 5,0,7, which leaves 5 and 7 to occupy.
            missionItemIds.Remove(0);

            List<string> missionItemTemplateIds = new List<string>();
            foreach (int missionItemId in missionItemIds)
            {
                Items.ChangeInstanceOccupation(missionItemId, Occupation.OnMission, context);

                ItemComponent itemComponent = itemsHelper.GetItem(missionItemId);
                missionItemTemplateIds.Add(itemComponent.TemplateId);
                context.Events.Add(new ItemTakenToMissionEvent(missionTemplate.Id, itemComponent.TemplateId));
            }

            // Removing both components first leaves the mission with a single fresh
            // StartedComponent that carries the current ticks, and with no EnabledComponent.
            if (entityMission.HasComponent<StartedComponent>()) entityMission.RemoveComponent<StartedComponent>();
            if (entityMission.HasComponent<EnabledComponent>()) entityMission.RemoveComponent<EnabledComponent>();
            entityMission.AddComponent(new StartedComponent(context.Time.Ticks));
            entityMission.Refresh();

            //Mark Raid entity as started.
            entityRaidMission.AddComponent(new StartedComponent(context.Time.Ticks));
            entityRaidMission.Refresh();

            MissionComponent missionComponent = missionsHelper.GetMission(entityMission);
            // The mission component receives the command's own list and set objects, not copies.
            missionComponent.PlaycardItemIds = PlaycardItemIds;
            missionComponent.ItemIds = missionItemIds;
            missionComponent.CarItemId = CarItemId;
            missionComponent.MissionUniqueId = UniqueId;
            // The enemy car is taken from the raid template, not from the mission template.
            missionComponent.NpcCarTemplateId = raidMission.EnemyCar.Id;

            // The counts are read after the zero id was removed, so the item count excludes zero
            // ids.
            context.Events.Add(new MissionStartedEvent(missionTemplate.Id, missionComponent.MissionUniqueId, PlaycardItemIds.Count, missionItemIds.Count, missionPlaycardTemplateIds.ToArray(), missionItemTemplateIds.ToArray(), carTemplateId));
            context.Events.Add(new RaidMissionStartedEvent(raidMission.Tier, raidMission.Id, missionPlaycardTemplateIds.ToArray(), missionItemTemplateIds.ToArray(), carTemplateId));
        }


        public override string ToString()
        {
            // A null playcard list prints as empty, so ToString works even before GetCondition has
            // validated the command.
            return string.Format("{0}, Tier: {1}, Playcard Ids: {2}, Car Id: {3}.",
                RemoveCommandSuffix(GetType().Name),
                Tier,
                string.Join(", ", Array.ConvertAll(PlaycardItemIds == null ? new int[0] : PlaycardItemIds.ToArray(), Convert.ToString)),
                CarItemId);
        }
    }
}

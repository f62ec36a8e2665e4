/*
 * Eases a raid mission of the given tier. It scales the mission's required squad power by the
 * configured multiplier and marks the mission as eased. GetCondition requires the mission to be
 * available, not started, not expired and passing the not-eased check. Commit reports the new
 * requirement and how far it dropped through a RaidMissionEasedEvent.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Raids
{
    /// <summary>
    /// Facilitates the raid mission.
    /// </summary>
    public sealed class FacilitateRaidMissionCommand : StrategyCommand
    {
        public FacilitateRaidMissionCommand() : base() { }

        #region Properties
        public RaidMissionTier Tier { get; set; }
        #endregion

        public override RequirementsBlock GetCondition()
        {
            return new RequirementsBlock()
                .Add(Check.RaidMissionIsAvailable,         Tier, OnCheckFailure.Continue)
                .Add(Check.RaidMissionIsNotStarted,        Tier, OnCheckFailure.Continue)
                .Add(Check.RaidMissionIsNotExpired,        Tier, OnCheckFailure.Continue)
                .Add(Check.RaidMissionIsNotNotEased, Tier, OnCheckFailure.Continue);
        }

        protected override void Commit(ExecutionContext context)
        {
            GameData gameData = context.GameData;

            RaidMissionsHelper raidMissionsHelper = context.Resolve<RaidMissionsHelper>();

            Artemis.Entity           entity  = raidMissionsHelper.Get(Tier);

            float facilitatedSquadPowerMultiplier = gameData.RaidMissionSettings.FacilitatedSquadPowerMultiplier;

            RaidMissionComponent mission = raidMissionsHelper.GetRaidMission(entity);

            // The old value is saved before it is overwritten so the delta can be computed
            // afterwards.
            Int32 prevSquadPow = mission.RequiredSquadPower;

            // Math.Round rounds midpoints to even. For example, 1000 × 0.75 gives 750, and 125 ×
            // 0.5 = 62.5 gives 62.
            mission.RequiredSquadPower = (Int32)Math.Round(mission.RequiredSquadPower * facilitatedSquadPowerMultiplier);
            mission.IsEased            = true;

            // This is positive when the multiplier is below 1; for example, going from 1000 to 750
            // gives 250.
            Int64 squadPowerDelta = prevSquadPow - mission.RequiredSquadPower;

            context.Events.Add(new RaidMissionEasedEvent(mission.Tier, mission.BackstoryId, mission.RequiredSquadPower, mission.RequiredPlaycardsTemplateIds.ToArray(), mission.MoneyReward, squadPowerDelta));
        }
    }
}

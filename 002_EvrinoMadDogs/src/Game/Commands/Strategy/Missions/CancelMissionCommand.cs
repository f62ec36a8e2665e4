/*
 * Cancels a started mission: it stops the mission entity, frees the car, playcards and items
 * assigned to it, clears those assignments and raises a MissionCancelledEvent. GetCondition builds
 * the checks on MissionTemplateId that come before Commit. Commit copies the mission component's
 * assignments into locals before clearing them. Raid and Singleplayer missions then go to helpers
 * that stop every started sub-mission linked to the same template and delete the mission entity,
 * while other mission types keep their entity.
 */
using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Missions
{
	/// <summary>
	/// Command thats used to cancel the mission.
	/// </summary>
	public sealed class CancelMissionCommand : StrategyCommand
	{
		public string MissionTemplateId { get; set; }

		public string UniqueId { get; set; }
		
		public override RequirementsBlock GetCondition()
		{
			// Throws rather than building checks with a null id; the existence check uses Stop and
			// the started check uses Continue.
			if (this.MissionTemplateId == null) throw new InvalidOperationException("MissionTemplateId parameter is not set.");
			return new RequirementsBlock
			{
				{ Check.MissionIsExists, this.MissionTemplateId, OnCheckFailure.Stop },
				{ Check.MissionIsStarted, this.MissionTemplateId, OnCheckFailure.Continue }
			};
		}
		
		protected override void Commit(ExecutionContext context)
		{
			var missionsHelper = context.Resolve<MissionsHelper>();
			MissionTemplate missionTemplate = context.GameData.GetMissionTemplate(this.MissionTemplateId);
			Entity missionEntity = missionsHelper.Get(this.MissionTemplateId);
			missionEntity.RemoveComponent<StartedComponent>();
			// Only non-singleplayer missions lose EnabledComponent here; a singleplayer mission
			// entity is deleted later in CancelSingleMission anyway.
			if (missionTemplate.Type != MissionType.Singleplayer) missionEntity.RemoveComponent<EnabledComponent>();
			missionEntity.Refresh();
			MissionComponent missionComponent = missionsHelper.GetMission(missionEntity);
			// The assignments are copied to locals because the component fields are cleared below,
			// and the captured unique id still goes into the cancel event.
			var playcardItemIds = missionComponent.PlaycardItemIds;
			var itemIds = missionComponent.ItemIds;
			var carItemId = missionComponent.CarItemId;
			var missionUniqueId = missionComponent.MissionUniqueId;
			// Reset instance occupation mode
			if (carItemId != 0) StrategyCommand.Items.ChangeInstanceOccupation(carItemId, Occupation.None, context);
			// A car id of 0 means no car, so only a nonzero car is freed; every assigned playcard
			// and item is set back to Occupation.None.
			foreach (var playcardItemId in playcardItemIds) StrategyCommand.Items.ChangeInstanceOccupation(playcardItemId, Occupation.None, context);
			foreach (var itemId in itemIds) StrategyCommand.Items.ChangeInstanceOccupation(itemId, Occupation.None, context);
			missionComponent.MissionUniqueId = null;
			missionComponent.CarItemId = 0;
			missionComponent.PlaycardItemIds = null;
			missionComponent.ItemIds = null;
			// Only Raid and Singleplayer have cleanup here; other types fall through and leave
			// their mission entity in place.
			switch (missionTemplate.Type)
			{
				case MissionType.Raid:
					CancelRaidMission(missionEntity, missionTemplate, context);
					break;
				case MissionType.Singleplayer:
					CancelSingleMission(missionEntity, missionTemplate, context);
					break;
			}
			context.Events.Add(new MissionCancelledEvent(this.MissionTemplateId, missionUniqueId));
		}
		
		private void CancelSingleMission(Entity missionEntity, MissionTemplate missionTemplate, ExecutionContext context)
		{
			if (missionEntity == null) throw new ArgumentNullException("missionEntity");
			if (missionTemplate == null) throw new ArgumentNullException("missionTemplate");
			if (context == null) throw new ArgumentNullException("context");
			var gameData = context.GameData;
			var chapterMissionHelper = context.Resolve<SingleChapterMissionHelper>();
			// A sub-mission loses StartedComponent only when it has a SingleMissionComponent, a
			// template id and a StartedComponent, and its template points at this mission; the
			// rest are skipped.
			foreach (Entity singleMissionEntity in chapterMissionHelper.List())
			{
				SingleMissionComponent singleMissionComponent = singleMissionEntity.GetComponent<SingleMissionComponent>();
				if (singleMissionComponent == null || singleMissionComponent.TemplateMissionId == null || !singleMissionEntity.HasComponent<StartedComponent>()) continue;
				SingleMissionTemplate singleMissionTemplate = gameData.GetSingleMissionTemplate(singleMissionComponent.TemplateMissionId);
				if (singleMissionTemplate.Mission != missionTemplate) continue;
				singleMissionEntity.RemoveComponent<StartedComponent>();
				singleMissionEntity.Refresh();
			}
			missionEntity.Delete();
		}
		
		private static void CancelRaidMission(Entity missionEntity, MissionTemplate missionTemplate, ExecutionContext context)
		{
			if (missionEntity == null) throw new ArgumentNullException("missionEntity");
			if (missionTemplate == null) throw new ArgumentNullException("missionTemplate");
			if (context == null) throw new ArgumentNullException("context");
			var gameData = context.GameData;
			var raidMissionsHelper = context.Resolve<RaidMissionsHelper>();
			foreach (var raidMissionEntity in raidMissionsHelper.List())
			{
				RaidMissionComponent raidMissionComponent = raidMissionsHelper.GetRaidMission(raidMissionEntity);
				// Raid sub-missions are matched the same way as single ones (started, with a
				// template id, and pointing at the same mission template), and the mission entity
				// is deleted after the loop.
				if (raidMissionComponent.TemplateId == null || !raidMissionEntity.HasComponent<StartedComponent>()) continue;
				RaidMissionTemplate raidMissionTemplate = gameData.GetRaidMissionTemplate(raidMissionComponent.TemplateId);
				if (raidMissionTemplate.Mission != missionTemplate) continue;
				raidMissionEntity.RemoveComponent<StartedComponent>();
				raidMissionEntity.Refresh();
			}
			missionEntity.Delete();
		}

		public override string ToString()
		{
			return this.RemoveCommandSuffix(this.GetType().Name) + ", Mission Template Id: " + this.MissionTemplateId + ", Unique Id: " + this.UniqueId + ".";
		}
	}
}

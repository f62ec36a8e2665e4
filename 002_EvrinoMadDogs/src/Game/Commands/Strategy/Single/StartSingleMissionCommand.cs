using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Strategy.Single
{
	/// <summary>
	/// Запуск одиночной миссии кампании.
	/// </summary>
	public class StartSingleMissionCommand : StrategyCommand
	{
		/// <summary>
		/// Получает или задает идентификаторы предметов карточек игроков, которые хотят отправиться на миссию.
		/// </summary>
		public List<int> PlaycardItemIds { get; set; }

		/// <summary>
		/// Получает или задает идентификатор предмета машины, на которой хотят отправиться на миссию.
		/// </summary>
		public int CarItemId { get; set; }

		/// <summary>
		/// Получает или задает идентификатор главы, в которой находится миссия.
		/// </summary>
		public string ChapterId { get; set; }

		/// <summary>
		/// Получает или задает идентификатор миссии, которую хотят запустить.
		/// </summary>
		public string MissionId { get; set; }

		/// <summary>
		/// Получает или задает уникальный идентификатор миссии. Этот идентификатор возвращается клиенту, чтобы он
		/// мог запустить миссию на игровом сервере.
		/// </summary>
		public string UniqueId { get; set; }

		/// <summary>
		/// Validates the command before any state changes. It throws instead of failing a check
		/// when the card list is missing or does not hold exactly four IDs, because the per-card
		/// checks below would otherwise run on a list of the wrong size.
		/// </summary>
		public override RequirementsBlock GetCondition()
		{
			if (PlaycardItemIds == null)
				throw new InvalidOperationException(string.Format("{0} parameter is not set.", "PlaycardItemIds"));

			if (PlaycardItemIds.Count != 4)
				throw new InvalidOperationException(string.Format("{0} parameter is out of range.", "PlaycardItemIds"));

			RequirementsBlock block;

			// Mission and car checks use Continue so that every failure is reported. The car's
			// existence check uses Stop, since the type and occupation checks that follow need an
			// existing item.
			block = new RequirementsBlock
			{
				{ Check.ChapterIsExists, ChapterId, OnCheckFailure.Continue },
				{ Check.SingleMissionIsExists, ChapterId, MissionId, OnCheckFailure.Continue },
				{ Check.SingleMissionIsAvailable, ChapterId, MissionId, OnCheckFailure.Continue },
				{ Check.SingleMissionIsNotStarted, ChapterId, MissionId, OnCheckFailure.Continue },
				{ Check.NoMissionsAreStarted, OnCheckFailure.Continue },
				{ Check.ItemIsExists, CarItemId, OnCheckFailure.Stop },
				{ Check.ItemTypeIs, CarItemId, ItemType.Car, OnCheckFailure.Continue },
				{ Check.ItemIsNotOccupied, CarItemId, OnCheckFailure.Continue }
			};

			foreach (int playcardItemId in PlaycardItemIds)
			{
				// Existence and type use Stop because the busy check and the campaign requirement
				// check both read the item as a playcard.
				block.Add(Check.ItemIsExists, playcardItemId, OnCheckFailure.Stop);
				block.Add(Check.ItemTypeIs, playcardItemId, ItemType.Playcard, OnCheckFailure.Stop);
				block.Add(Check.PlaycardIsNotBusy, playcardItemId, OnCheckFailure.Continue);
			}

			// Added last so that it runs only after all cards and the car have been checked one by
			// one.
			block.Add(Check.CampaignMissionRequirements, MissionId, PlaycardItemIds, CarItemId, OnCheckFailure.Continue);

			return block;
		}

		/// <summary>
		/// Marks the car, cards and their gear as away on the mission, puts both mission entities
		/// into the started state and raises the events. It assumes GetCondition has already
		/// passed.
		/// </summary>
		protected override void Commit(ExecutionContext context)
		{
			var singleChapterMissionHelper = context.Resolve<SingleChapterMissionHelper>();
			Entity singleMissionEntity = singleChapterMissionHelper.FindSingleMissionEntity(ChapterId, MissionId);
			var singleMissionComponent = singleMissionEntity.GetComponent<SingleMissionComponent>();
			SingleMissionTemplate singleMission = context.GameData.GetSingleMissionTemplate(singleMissionComponent.TemplateMissionId);
			MissionTemplate mission = singleMission.Mission;
			var missionsHelper = context.Resolve<MissionsHelper>();
			var itemsHelper = context.Resolve<ItemsHelper>();

			// Reuses the mission entity if one exists, so that a repeated start does not create a
			// duplicate.
			Entity entity = missionsHelper.Find(mission.Id) ?? EntityWorldUtils.CreateMission(context.GameWorld.World, mission, true);

			// Changing car occupation to OnMission

			string carTemplateId = null;

			// A car ID of zero means no car is taken, and the car template ID is then left null in
			// the started events.
			if (CarItemId != 0)
			{
				CarComponent car = itemsHelper.GetCar(CarItemId);
				Items.ChangeInstanceOccupation(CarItemId, Occupation.OnMission, context);
				carTemplateId = car.TemplateId;
				context.Events.Add(new CarTakenToMissionEvent(mission.Id, car.TemplateId));
			}

			// Changing playcards occupation to OnMission, getting template ids of playcards and getting
			// IDs of the items that playcards use (melee, range, utility).

			var playcardTemplateIds = new List<string>();
			// Cards may share the same weapon or utility item. The set keeps each item once, so
			// its occupation changes once and it is counted once: four cards holding one shared
			// rifle give a single rifle entry.
			var itemIds = new OrderedSet<int>();
			foreach (int playcardItemId in PlaycardItemIds)
			{
				Items.ChangeInstanceOccupation(playcardItemId, Occupation.OnMission, context);
				PlaycardComponent playcard = itemsHelper.GetPlaycard(playcardItemId);
				itemIds.Add(playcard.MeleeWeaponItemId);
				itemIds.Add(playcard.RangeWeaponItemId);
				itemIds.Add(playcard.UtilityItemId);
				playcardTemplateIds.Add(playcard.TemplateId);
				context.Events.Add(new PlaycardTakenToMissionEvent(mission.Id, playcard.TemplateId));
			}
			// Zero stands for an empty weapon or utility slot and is not a real item, so it is
			// dropped before the items are marked as away.
			itemIds.Remove(0);

			// Changing items occupation to OnMission and getting template ids of items.

			var itemTemplateIds = new List<string>();
			foreach (int itemId in itemIds)
			{
				Items.ChangeInstanceOccupation(itemId, Occupation.OnMission, context);
				ItemComponent item = itemsHelper.GetItem(itemId);
				itemTemplateIds.Add(item.TemplateId);
				context.Events.Add(new ItemTakenToMissionEvent(mission.Id, item.TemplateId));
			}

			// Setting Strategy.Mission entity to Strategy.Started state with a new component.

			if (entity.HasComponent<StartedComponent>())
				entity.RemoveComponent<StartedComponent>();

			// A started mission must not also be enabled, and any earlier start stamp is replaced
			// by the current time.
			if (entity.HasComponent<EnabledComponent>())
				entity.RemoveComponent<EnabledComponent>();

			entity.AddComponent(new StartedComponent(context.Time.Ticks));
			// Refresh applies the component changes to the entity.
			entity.Refresh();

			// Setting Strategy.SingleChapter.Mission entity to Strategy.Started state with a new component.

			singleMissionEntity.AddComponent(new StartedComponent(context.Time.Ticks));
			// The chapter mission gets the same start time as the mission entity.
			singleMissionEntity.Refresh();

			// Setting mission entity's MissionComponent.

			MissionComponent missionComponent = missionsHelper.GetMission(entity);
			// Stores the same list instance the command received, not a copy.
			missionComponent.PlaycardItemIds = PlaycardItemIds;
			missionComponent.ItemIds = itemIds;
			missionComponent.CarItemId = CarItemId;
			missionComponent.MissionUniqueId = UniqueId;
			missionComponent.NpcCarTemplateId = singleMission.EnemyCar.Id;

			context.Events.Add(new MissionStartedEvent(mission.Id, missionComponent.MissionUniqueId, PlaycardItemIds.Count, itemIds.Count,
				playcardTemplateIds.ToArray(), itemTemplateIds.ToArray(), carTemplateId));
			
			// Passed count and required missions are read from the chapter mission component as it
			// stands at start.
			context.Events.Add(new SingleMissionStartedEvent(singleMission.Id, playcardTemplateIds.ToArray(), itemTemplateIds.ToArray(), carTemplateId, singleMissionComponent.ChapterId,
				singleMissionComponent.PassedCount, singleMissionComponent.RequiredMissionTemplateIds.ToArray()));
		}

		/// <summary>
		/// Creates a new player's chapters and their single missions. A campaign mission that has a
		/// single mission (of the same id) is one, in the campaign mission's chapter, after the
		/// campaign mission's required missions.
		/// </summary>
		internal static void CreateChapters(ExecutionContext context)
		{
			GameData gameData = context.GameData;
			EntityWorld world = context.GameWorld.World;
			var singleMissions = gameData.GetCampaignMissions().Where(campaignMission => gameData.FindSingleMissionTemplate(campaignMission.Id) != null);
			foreach (var chapterMissions in singleMissions.GroupBy(campaignMission => campaignMission.Chapter.Id))
			{
				CampaignChapter chapter = chapterMissions.First().Chapter;
				EntityWorldUtils.CreateMissionChapter(world, chapter.Id, chapter.PrevChapter?.Id, chapterMissions.Select(campaignMission => campaignMission.Id).ToList());
				foreach (CampaignMission campaignMission in chapterMissions)
					EntityWorldUtils.CreateSingleMission(world, campaignMission.Id, chapter.Id, campaignMission.RequiredMissions.Select(requiredMission => requiredMission.Id).ToList());
			}
		}

		public override string ToString()
		{
			string builder =
				RemoveCommandSuffix(GetType().Name) + ", " +
				string.Format("{0}: {1}", "ChapterId", ChapterId) + ", " +
				string.Format("{0}: {1}", "PlaycardItemIds", string.Join(", ", Array.ConvertAll((PlaycardItemIds ?? new List<int>()).ToArray(), Convert.ToString))) + ", " +
				string.Format("{0}: {1}", "CarItemId", CarItemId) + ", " +
				string.Format("{0}: {1}", "MissionId", MissionId) + ", " +
				string.Format("{0}: {1}", "UniqueId", UniqueId) + ".";

			return builder;
		}
	}
}

/*
 * Works with single-player chapters and their missions, all stored as entities in the
 * "SINGLEMISSION" group. Chapter entities carry MissionChapterComponent and mission entities carry
 * SingleMissionComponent. Every lookup starts from List, which drops deleted entities, and skips
 * entities that lack the component it asks for. Availability is layered: a chapter is open when it
 * has no previous chapter or that chapter is complete. A mission in an open chapter is available
 * once it has been passed, or once its required missions have been passed. The bool? queries
 * return null when a chapter or mission is not found, except that IsMissionAvailable returns false
 * for an unknown chapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers;
using JetBrains.Annotations;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	public class SingleChapterMissionHelper : HelperBase
	{
		private const string SINGLE_GROUP = "SINGLEMISSION";

		public SingleChapterMissionHelper([NotNull]IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		[NotNull]
		public Entity Get(string chapterId)
		{
			var mappedEntity = Find(chapterId);
			if (mappedEntity != null) return mappedEntity;
			throw new InvalidOperationException(string.Format("Unable to find chapterId company '{0}'.", chapterId));
		}


		[CanBeNull]
		public Entity Find(string chapterId)
		{
			// Returns the first chapter entity with the id; mission entities in the same group
			// have no MissionChapterComponent and are skipped.
			return List().FirstOrDefault(e => {
				var missionChapter = GetMappedComponent<MissionChapterComponent>(e);
				return missionChapter != null && missionChapter.ChapterId == chapterId;
			});
		}

		[NotNull]
		public IEnumerable<Entity> List()
		{
			return World.GroupManager.GetEntities(SINGLE_GROUP).Where(entity => !entity.IsDeleted);
		}

		[NotNull]
		public IEnumerable<Entity> List([NotNull] params Func<Entity, bool>[] predicates)
		{
			if (predicates == null) throw new ArgumentNullException("predicates");

			var result = List();
			foreach (var predicate in predicates)
				result = result.Where(predicate);

			return result;
		}

		[NotNull]
		public MissionChapterComponent[] GetChapters()
		{
			return List()
					.Select(GetMappedComponent<MissionChapterComponent>)
					.Where(e => e != null)
					.ToArray();
		}

		[CanBeNull]
		public MissionChapterComponent FindMissionChapter(string chapterId)
		{
			// An empty id is rejected like null, so IsChapterAvailable and IsChapterComplete also
			// throw for null or empty ids.
			if (string.IsNullOrEmpty(chapterId)) throw new ArgumentNullException("chapterId");
			var entity = Find(chapterId);
			if (entity == null) return null;

			return GetMappedComponent<MissionChapterComponent>(entity);
		}

		public bool? IsChapterAvailable(string chapterId)
		{
			var missionChapter = FindMissionChapter(chapterId);
			if (missionChapter == null) return null;

			// A chapter with no previous chapter is always open. Otherwise the answer is the
			// previous chapter's Complete flag, which is null when that chapter id is not found.
			if (string.IsNullOrEmpty(missionChapter.PreviousChapter)) return true;
			return IsChapterComplete(missionChapter.PreviousChapter);
		}

		public bool? IsChapterComplete(string chapterId)
		{
			var missionChapter = FindMissionChapter(chapterId);

			return missionChapter?.Complete;
		}

		public bool? IsMissionAvailable([NotNull]string chapterId, [NotNull]string missionId)
		{
			var chapterAvailable = IsChapterAvailable(chapterId);
			
			// Both false and null chapter results end here with false, so an unknown chapter
			// reports false rather than null.
			if (chapterAvailable != true) return false;

			var missionComponent = FindSingleMission(chapterId, missionId);
			if (missionComponent == null) return null;

			// A mission passed at least once stays available whatever its requirements; a null
			// requirement list means there are none.
			if (missionComponent.RequiredMissionTemplateIds == null || missionComponent.PassedCount > 0)
				return true;

			//in case missionComponent has some required missions
			foreach (var templateId in missionComponent.RequiredMissionTemplateIds)
			{
				// Required missions are matched by template id in any chapter. One that is found
				// with PassedCount 0 blocks the mission. One that is not found gives null, which
				// is not equal to 0, so it does not block.
				var existingTemplatedMission = FindSingleMission(templateId);
				if(existingTemplatedMission?.PassedCount == 0)
					return false;
			}
			return true;
		}

		[CanBeNull]
		public SingleMissionComponent FindSingleMission(string chapterId, string missionId)
		{
			var entity = FindSingleMissionEntity(chapterId, missionId);
			return entity != null ? GetMappedComponent<SingleMissionComponent>(entity) : null;
		}

		/// <summary>
		/// Returns the first live mission with the template id across all chapters; it is called
		/// only by the required-mission check in IsMissionAvailable.
		/// </summary>
		[CanBeNull]
		private SingleMissionComponent FindSingleMission(string templateId)
		{
			var entity = List().FirstOrDefault(e =>
			{
				if (e.IsDeleted) return false;
				var mission = GetMappedComponent<SingleMissionComponent>(e);
				if (mission != null && mission.TemplateMissionId == templateId)
					return true;
				return false;
			});
			return entity != null ? GetMappedComponent<SingleMissionComponent>(entity) : null;
		}

		[CanBeNull]
		public Entity FindSingleMissionEntity([NotNull]string chapterId, [NotNull] string missionId)
		{
			if (string.IsNullOrEmpty(chapterId)) throw new ArgumentNullException("chapterId");
			if (string.IsNullOrEmpty(missionId)) throw new ArgumentNullException("missionId");
			return List().FirstOrDefault(e => {
				var singleMission = GetMappedComponent<SingleMissionComponent>(e);
				return singleMission != null && singleMission.TemplateMissionId == missionId && singleMission.ChapterId == chapterId;
			});
		}

		[NotNull]
		public SingleMissionComponent[] GetChapterMissions(string chapterId)
		{
			// Entities without a SingleMissionComponent, such as chapter entities, are dropped
			// before the chapter filter is applied.
			return List()
					.Select(GetMappedComponent<SingleMissionComponent>)
					.Where(e => e != null && e.ChapterId == chapterId)
					.ToArray();
		}
	}
}

/*
 * Looks up mission entities in the "LOCATION" group of the entity world and reads their
 * components. MissionsFilter supplies null-checked predicates on whether an entity carries
 * EnabledComponent or StartedComponent, and these fit the params predicate overload of
 * MissionsHelper.List. MissionsHelper finds an entity by matching the TemplateId of its
 * MissionComponent; Get throws where Find would return null. GetMission and GetStarted first check
 * that the entity belongs to the group. Find and List skip deleted entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Artemis.Utils;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers;
using Evrino.MadDogs.Utils;
using JetBrains.Annotations;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	public static class MissionsFilter
	{
		/// <summary>
		/// Availability means only that EnabledComponent is present; the component's contents are
		/// not read.
		/// </summary>
		public static bool IsAvailable([NotNull]Entity missionEntity)
		{
			if (missionEntity == null) throw new ArgumentNullException("missionEntity");
			return missionEntity.HasComponent<EnabledComponent>();
		}

		public static bool IsNotAvailable([NotNull]Entity missionEntity)
		{
			if (missionEntity == null) throw new ArgumentNullException("missionEntity");
			return !IsAvailable(missionEntity);
		}

		// --------------------

		public static bool IsStarted([NotNull]Entity missionEntity)
		{
			if (missionEntity == null) throw new ArgumentNullException("missionEntity");
			return missionEntity.HasComponent<StartedComponent>();
		}

		public static bool IsNotStarted([NotNull]Entity missionEntity)
		{
			if (missionEntity == null) throw new ArgumentNullException("missionEntity");
			return !IsStarted(missionEntity);
		}

	}

	public class MissionsHelper : HelperBase
	{
		/// <summary>
		/// Group name used by every lookup here: Find and List search it, and GetMission and
		/// GetStarted reject entities whose Group differs.
		/// </summary>
		private const string MISSION_GROUP = "LOCATION";

		public MissionsHelper([NotNull] IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		// --------------------

		[NotNull]
		public Entity Get([NotNull]string missionTemplateId)
		{
			var mappedEntity = Find(missionTemplateId);
			if (mappedEntity != null) return mappedEntity;
			throw new InvalidOperationException(string.Format("Unable to find mission '{0}'.", missionTemplateId));
		}

		[CanBeNull]
		public Entity Find([NotNull]string missionTemplateId)
		{
			var world = World;
			var entities = world.GroupManager.GetEntities(MISSION_GROUP);

			// Scans in the order GroupManager returns and stops at the first live entity whose
			// MissionComponent has the template id, so with duplicate template ids only the first
			// is returned. Each live entity in the group is expected to carry a MissionComponent.
			foreach (var entity in entities)
			{
				if (entity.IsDeleted) continue;

				// ReSharper disable once PossibleNullReferenceException
				var currentMission = GetMappedComponent<MissionComponent>(entity);
				if (currentMission.TemplateId == missionTemplateId)
				{
					return entity;
				}
			}

			return null;
		}

		// --------------------

		[NotNull]
		public MissionComponent GetMission([NotNull]string missionTemplateId)
		{
			var entity = Get(missionTemplateId);
			var result = GetMission(entity);
			return result;
		}
		[NotNull]
		public MissionComponent GetMission([NotNull] Entity missionEntity)
		{
			if (missionEntity == null) throw new ArgumentNullException("missionEntity");

			// The group check runs before the component lookup, so an entity from another group
			// fails with EntityNotInGroupArgumentException even if it carries a MissionComponent.
			if (missionEntity.Group != MISSION_GROUP) throw new EntityNotInGroupArgumentException(MISSION_GROUP, "missionEntity");
			var component = GetMappedComponent<MissionComponent>(missionEntity);
			if (component == null) throw new EntityMissingComponentException(typeof (MissionComponent));

			return component;
		}

		[CanBeNull]
		public StartedComponent GetStarted([NotNull] Entity missionEntity)
		{
			if (missionEntity == null) throw new ArgumentNullException("missionEntity");
			if (missionEntity.Group != MISSION_GROUP) throw new EntityNotInGroupArgumentException(MISSION_GROUP, "missionEntity");

			// Unlike GetMission, a missing StartedComponent is not an error: null matches what
			// MissionsFilter.IsNotStarted treats as not started.
			var startedComponent = GetMappedComponent<StartedComponent>(missionEntity);
			return startedComponent;
		}


		// --------------------

		[NotNull]
		public IEnumerable<Entity> List()
		{
			var world = World;
			// Where is lazy, so the deletion check runs when the caller enumerates, not when List
			// is called.
			var result = world.GroupManager.GetEntities(MISSION_GROUP).Where(entity => !entity.IsDeleted);
			return result;
		}

		[NotNull]
		public IEnumerable<Entity> List([NotNull] params Func<Entity, bool>[] predicates)
		{
			if (predicates == null) throw new ArgumentNullException("predicates");

			var result = List();
			// Each predicate narrows the result further, so they combine as AND, and an empty
			// array returns all live missions. For example, List(MissionsFilter.IsAvailable,
			// MissionsFilter.IsNotStarted) yields enabled missions that have no StartedComponent.
			foreach (var predicate in predicates)
				result = result.Where(predicate);

			return result;
		}
	}

}

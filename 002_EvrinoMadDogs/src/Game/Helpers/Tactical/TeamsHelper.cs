using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Helpers.Tactical
{
	/// <summary>
	/// Looks up and lists team entities kept in the TEAM group.
	/// </summary>
	public class TeamsHelper : HelperBase
	{
		#region Constructors and Destructors

		public TeamsHelper(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Same as Find, but a missing team throws instead of returning null.
		/// </summary>
		public Entity Get(TeamId team)
		{
			var entity = Find(team);
			if (entity != null) return entity;
			throw new InvalidOperationException($"Unable to find team with id {team}.");
		}

		public Entity Find(TeamId team)
		{
			foreach (var entity in List())
			{
				if (GetTeam(entity).Id == team) return entity;
			}

			return null;
		}

		public TeamComponent GetTeam(Entity teamEntity)
		{
			if (teamEntity == null) throw new ArgumentNullException(nameof(teamEntity));

			return GetMappedComponent<TeamComponent>(teamEntity);
		}

		/// <summary>
		/// Lazy: the group is read each time the result is enumerated.
		/// </summary>
		public IEnumerable<Entity> List()
		{
			return World.GroupManager.GetEntities(EntityWorldUtils.Groups.TEAM).Where(entity => !entity.IsDeleted);
		}

		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Helpers.Tactical
{
	/// <summary>
	/// Looks up and lists map objects kept in the STUFF group.
	/// </summary>
	public class StuffHelper : HelperBase
	{
		#region Constructors and Destructors

		public StuffHelper(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Deleted entities are skipped, so an id held only by a deleted stuff gives null.
		/// </summary>
		public BattleEntity Find(int stuffId)
		{
			foreach (var entity in World.GroupManager.GetEntities(EntityWorldUtils.Groups.STUFF))
			{
				if (entity.IsDeleted) continue;

				var stuff = GetMappedComponent<StuffComponent>(entity);
				if (stuff.Id == stuffId) return BattleEntity.Create(entity);
			}

			return null;
		}

		/// <summary>
		/// Lazy: the group is read each time the result is enumerated.
		/// </summary>
		public IEnumerable<BattleEntity> List()
		{
			return World.GroupManager.GetEntities(EntityWorldUtils.Groups.STUFF)
				.Where(entity => !entity.IsDeleted)
				.Select(BattleEntity.Create);
		}

		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Helpers.Tactical
{
	/// <summary>
	/// Looks up and lists the premium cars of a battle, kept in the PREMIUM_CAR group; a team has at
	/// most one.
	/// </summary>
	public class PremiumCarHelper : HelperBase
	{
		#region Constructors and Destructors

		public PremiumCarHelper(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The car of the team, or null when the team has none.
		/// </summary>
		public BattleEntity Find(TeamId team)
		{
			return List().FirstOrDefault(car => car.Team != null && car.Team.Id == team);
		}

		/// <summary>
		/// Lazy: the group is read each time the result is enumerated.
		/// </summary>
		public IEnumerable<BattleEntity> List()
		{
			return World.GroupManager.GetEntities(EntityWorldUtils.Groups.PREMIUM_CAR)
				.Where(entity => !entity.IsDeleted)
				.Select(BattleEntity.Create);
		}

		#endregion
	}
}

/*
 * Checks that the player's level lies within inclusive level bounds; null restrictions pass.
 */
using Evrino.MadDogs.Game.Helpers.Strategy;
using System;

namespace Evrino.MadDogs.GameParameters
{
	public static class RestrictionsExtentions
	{
		public static bool IsPassing(this Restrictions restrictions, IServiceProvider serviceProvider)
		{
			if (restrictions == null)
				return true;

			var player = serviceProvider.Resolve<PlayerHelper>();
			// Absent bounds become 0 and int.MaxValue, so min 5 with no max passes level 5 upward.
			return player.Level >= restrictions.LevelMin.GetValueOrDefault() &&
				player.Level <= (restrictions.LevelMax ?? int.MaxValue);
		}
	}
}

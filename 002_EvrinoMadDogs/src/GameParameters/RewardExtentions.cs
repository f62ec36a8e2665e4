using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.GameParameters
{
	public static class RewardExtentions
	{
		/// <summary>
		/// Rolls each reward's quantity from QuantityMin to QuantityMax (both included); an item rewarded twice adds up.
		/// </summary>
		public static ItemsWithQuantity ToItems(this IEnumerable<Reward> rewards, GameRandom random)
		{
			if (rewards == null) throw new ArgumentNullException(nameof(rewards));
			if (random == null) throw new ArgumentNullException(nameof(random));

			var result = new ItemsWithQuantity();
			foreach (var reward in rewards)
			{
				result.Increment(reward.Item.Id, random.Next(reward.QuantityMin, reward.QuantityMax + 1));
			}
			return result;
		}

		/// <summary>
		/// Rolls each buffed reward's quantity from QuantityMin to QuantityMax (both included).
		/// </summary>
		public static ItemsWithQuantity ToItems(this IEnumerable<BuffedReward> rewards, GameRandom random)
		{
			if (rewards == null) throw new ArgumentNullException(nameof(rewards));
			if (random == null) throw new ArgumentNullException(nameof(random));

			var result = new ItemsWithQuantity();
			foreach (var reward in rewards)
			{
				result.Increment(reward.Item.Id, random.Next(reward.QuantityMin, reward.QuantityMax + 1));
			}
			return result;
		}
	}
}

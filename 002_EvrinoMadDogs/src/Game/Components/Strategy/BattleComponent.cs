/*
 * Holds the data for one battle entry: map, battle room, chosen playcards, car and items. Clone
 * copies both id lists, so editing the clone's lists leaves the original's lists untouched.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class BattleComponent : IComponent, ICloneable
	{
		public string MapId;
		public string BattleRoomId;
		public List<int> PlaycardItemIds;
		public int CarItemId;
		public List<int> ItemIds;

		object ICloneable.Clone()
		{
			var clone = (BattleComponent)MemberwiseClone();
			if (PlaycardItemIds != null)
				clone.PlaycardItemIds = new List<int>(PlaycardItemIds);
			if (ItemIds != null)
				clone.ItemIds = new List<int>(ItemIds);
			return clone;
		}
	}
}

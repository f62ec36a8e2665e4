/*
 * Holds the loadout of one event enemy: playcard template, utility, armor and ammo items, and
 * level. Clone is a shallow copy.
 */
using System;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class GameEventEnemy : ICloneable
	{
		public string PlaycardTemplateId;
		public string UtilityItemId;
		public string ArmorItemId;
		public string AmmoItemId;
		public int Level;
		public object Clone()
		{
			var clone = (GameEventEnemy)MemberwiseClone();
			return clone;
		}
	}
}

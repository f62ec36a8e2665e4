/*
 * Holds the id of the current daily quest; Clone is a plain shallow copy.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class DailyQuestComponent : IComponent, ICloneable
	{
		public string Id {get; set;}
		object ICloneable.Clone() => MemberwiseClone();
	}
}

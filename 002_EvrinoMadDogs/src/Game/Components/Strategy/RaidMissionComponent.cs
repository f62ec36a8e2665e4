using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class RaidMissionComponent : IComponent
	{
		public RaidMissionComponent()
		{
		}
	}
}

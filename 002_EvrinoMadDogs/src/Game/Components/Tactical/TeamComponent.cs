/*
 * Holds the team an entity belongs to.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public sealed class TeamComponent : IComponent, ICloneable
	{
		public TeamId Id { get; set; }

		/// <summary>
		/// Lets the component stand in for its TeamId; a null component throws
		/// ArgumentNullException.
		/// </summary>
		public static implicit operator TeamId(TeamComponent teamComponent)
		{
			if (teamComponent == null) throw new ArgumentNullException(nameof(teamComponent));
			return teamComponent.Id;
		}

		object ICloneable.Clone() => MemberwiseClone();
	}
}

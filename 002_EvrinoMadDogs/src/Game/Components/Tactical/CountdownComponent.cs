/*
 * Serializable component that holds an integer countdown value. Cloning uses a memberwise copy,
 * which copies the single integer value directly.
 */
using System;

using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Tactical {
	[Serializable]
	public sealed class CountdownComponent : IComponent, ICloneable {
		public const int DefaultValue = 3;

		public int Value { get; set; }

		object ICloneable.Clone() {
			return MemberwiseClone();
		}

		public override string ToString() {
			return string.Format("countdown: {0}", Value.ToString());
		}
	}
}

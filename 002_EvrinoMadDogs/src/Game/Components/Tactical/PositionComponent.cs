/*
 * Holds an entity's grid position as X and Y, convertible to a Point.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public class PositionComponent : IComponent, ICloneable
	{
		public int X { get; set; }
		public int Y { get; set; }
		public Point ToPoint() => new Point(X, Y);
		public float Distance(Point point) => Point.Distance(ToPoint(), point);

		/// <summary>
		/// Lets a position be passed wherever a Point is expected; a null position throws instead
		/// of producing a point.
		/// </summary>
		public static implicit operator Point(PositionComponent positionComponent)
		{
			if (positionComponent == null) throw new ArgumentNullException(nameof(positionComponent));
			return positionComponent.ToPoint();
		}

		object ICloneable.Clone() => MemberwiseClone();

		public override string ToString()
		{
			return ToPoint().ToString();
		}
	}
}

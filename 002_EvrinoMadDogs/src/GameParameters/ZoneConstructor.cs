using System.Collections.Generic;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// Builds zone shapes: the parameter <c>shape</c> of the zone formulas (<see cref="EffectZone.ZoneGenerator" />,
	/// <see cref="LocationZone.ZoneGenerator" />).
	/// </summary>
	public sealed class ZoneConstructor
	{
		public static readonly ZoneConstructor Default = new ZoneConstructor();

		/// <summary>
		/// The points whose distance from the center is from <paramref name="minRadius" /> to <paramref name="maxRadius" />
		/// (both included); the direction does not change a circle.
		/// </summary>
		public ZoneGenerator Circle(int minRadius, int maxRadius)
		{
			return (center, directionInRadians) => Circle(center, directionInRadians, minRadius, maxRadius);
		}

		public static HashSet<Point> Circle(Point center, float directionInRadians, int minRadius, int maxRadius)
		{
			var points = new HashSet<Point>();
			for (var x = -maxRadius; x <= maxRadius; x++)
			{
				for (var y = -maxRadius; y <= maxRadius; y++)
				{
					var sqrDistance = x * x + y * y;
					if (sqrDistance < minRadius * minRadius || sqrDistance > maxRadius * maxRadius) continue;
					points.Add(new Point(center.X + x, center.Y + y));
				}
			}
			return points;
		}
	}
}

/*
 * Integer grid coordinates with vector arithmetic. Equality, hashing and ordering all use only X
 * and Y, so points work as keys in hash sets, such as the zone shapes, and in sorted sets.
 * CompareTo returns 0 exactly when == holds.
 */
using System;

namespace Evrino.MadDogs.GameParameters
{
    /// <summary>
    /// A cell of the battle grid. Mutable. Points order by Y, then X (row by row), and the distance
    /// between two points is Euclidean.
    /// </summary>
    [Serializable]
    public struct Point : IEquatable<Point>, IComparable<Point>
    {
        /// <summary>
        /// (0, 0), also the default value; callers use it as "no point".
        /// </summary>
        public static readonly Point Zero = new Point(0, 0);

        public int X { get; set; }
        public int Y { get; set; }

        public Point(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }

        public float GetMagnitude() { return (float)Math.Sqrt(this.GetSqrMagnitude()); }
        /// <summary>
        /// Kept as an int so distances can be compared without a square root: for (3, 4) this gives
        /// 25, and GetMagnitude gives 5.
        /// </summary>
        public int GetSqrMagnitude() { return this.X * this.X + this.Y * this.Y; }

        public float Distance(Point other) { return Distance(this, other); }
        /// <summary>
        /// This is the length of the difference vector: (1, 1) to (4, 5) gives (-3, -4), squared
        /// 25, so 5.
        /// </summary>
        public static float Distance(Point a, Point b) { return (a - b).GetMagnitude(); }

        public static Point operator +(Point a, Point b) { return new Point(a.X + b.X, a.Y + b.Y); }
        public static Point operator -(Point a, Point b) { return new Point(a.X - b.X, a.Y - b.Y); }
        public static Point operator *(Point a, int factor) { return new Point(a.X * factor, a.Y * factor); }
        public static Point operator *(int factor, Point a) { return a * factor; }
        public static bool operator ==(Point a, Point b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Point a, Point b) { return !(a == b); }

        public bool Equals(Point other) { return this == other; }
        public override bool Equals(object obj) { return obj is Point && this == (Point)obj; }
        /// <summary>
        /// X is multiplied by 397 and XORed with Y, so points that are equal by == get the same
        /// hash. unchecked lets the product wrap instead of throwing.
        /// </summary>
        public override int GetHashCode() { return unchecked(this.X * 397 ^ this.Y); }

        public int CompareTo(Point other)
        {
            // Y decides first, so (5, 1) sorts before (0, 2). X breaks ties only within a row.
            var result = this.Y.CompareTo(other.Y);
            return result != 0 ? result : this.X.CompareTo(other.X);
        }

        public override string ToString() { return "(" + this.X + ", " + this.Y + ")"; }
    }
}

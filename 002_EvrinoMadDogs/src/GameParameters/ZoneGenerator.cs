/*
 * Produces a set of unique points from a center point and a direction in radians.
 */
namespace Evrino.MadDogs.GameParameters
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    
    
    public delegate HashSet<Point> ZoneGenerator(Point center, float directionInRadians);
}

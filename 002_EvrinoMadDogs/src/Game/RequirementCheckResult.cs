/*
 * Records one requirement check: the method that ran, its arguments, and whether it passed.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Evrino.MadDogs.Game
{
	public struct RequirementCheckResult
	{
		public readonly MethodInfo CheckMethod;

		public readonly object[] Arguments;

		public readonly bool Result;

		public RequirementCheckResult(MethodInfo checkMethod, object[] arguments, bool result)
		{
			Arguments = arguments;
			CheckMethod = checkMethod;
			Result = result;
		}

		public override string ToString()
		{
			// Failed checks print with a leading "!", e.g. "!HasItem(sword, 2)".
			return (Result ? "" : "!") + CheckMethod.Name + "(" + string.Join(", ", Array.ConvertAll<object, string>(Arguments, Convert.ToString)) + ")";
		}
	}
}

/*
 * Queries over a list of requirement check results: finding a check by its method name and telling
 * whether every check passed.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Linq;

namespace Evrino.MadDogs.Game
{
	public static class RequirementCheckResultExtentions
	{
		public static bool Contains(this List<RequirementCheckResult> results, string checkName)
		{
			if (results == null) throw new ArgumentNullException("results");
			if (checkName == null) throw new ArgumentNullException("checkName");
			RequirementCheckResult requirementCheckResult = default(RequirementCheckResult);
			return TryGet(results, checkName, out requirementCheckResult);
		}

		/// <summary>
		/// Matches by method name only, so an overload or a same-named method from another type
		/// also counts as a match.
		/// </summary>
		public static bool Contains(this List<RequirementCheckResult> results, MethodInfo checkFunction)
		{
			if (results == null) throw new ArgumentNullException("results");
			if (checkFunction == null) throw new ArgumentNullException("checkFunction");
			RequirementCheckResult requirementCheckResult = default(RequirementCheckResult);
			return TryGet(results, checkFunction.Name, out requirementCheckResult);
		}

		/// <summary>
		/// Returns the first result whose CheckMethod.Name equals checkName exactly (ordinal,
		/// case-sensitive); foundResult stays default when nothing matches.
		/// </summary>
		public static bool TryGet(this List<RequirementCheckResult> results, string checkName, out RequirementCheckResult foundResult)
		{
			if (results == null) throw new ArgumentNullException("results");
			if (checkName == null) throw new ArgumentNullException("checkName");
			foundResult = default(RequirementCheckResult);
			if (results.Count == 0)
			{
				return false;
			}
			foreach (RequirementCheckResult result in results)
			{
				if (result.CheckMethod.Name == checkName)
				{
					foundResult = result;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// An empty list counts as passed; otherwise a single failed result makes the whole list
		/// fail.
		/// </summary>
		public static bool IsOk(this List<RequirementCheckResult> results)
		{
			if (results == null) throw new ArgumentNullException("results");
			if (results.Count == 0)
			{
				return true;
			}
			return results.All((RequirementCheckResult f) => f.Result);
		}
	}
}

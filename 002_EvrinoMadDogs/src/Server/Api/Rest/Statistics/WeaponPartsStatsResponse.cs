/*
 * Response wrapping one WeaponPartsStatisticsInfo; two responses are equal when the wrapped infos
 * match on AccountId, CurrentCount and CraftCount.
 */
#pragma warning disable 1591  // disable warning for missing xml comments
#pragma warning disable 612   // disable warning for obsolete elements
using System;
using System.Collections.Generic;
#region 'using' directives from custom code
#endregion
// don't rename namespace, should match file path
namespace Evrino.MadDogs.Server.Api.Rest.Statistics
{
	[global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class WeaponPartsStatsResponse : IResponse, IEquatable<WeaponPartsStatsResponse>
	{
		public WeaponPartsStatisticsInfo StatsInfo { get; set; }
		public WeaponPartsStatsResponse()
		{
		}

		public WeaponPartsStatsResponse(WeaponPartsStatisticsInfo statsinfo)
		{
			StatsInfo = statsinfo;
		}

		public override int GetHashCode()
		{
			var __h = 0;
			// A null info adds 0; otherwise the info's summed field hash passes through unchanged,
			// because 0 XOR x is x.
			__h ^= StatsInfo == null ? 0 : StatsInfo.GetHashCode();
			return __h;
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as WeaponPartsStatsResponse);
		}

		public bool Equals(WeaponPartsStatsResponse other)
		{
			if (other == null) return false; if (ReferenceEquals(this, other)) return true;
			// Two null infos are equal; otherwise WeaponPartsStatisticsInfo's typed Equals
			// compares its fields by value.
			return global::System.Collections.Generic.EqualityComparer<WeaponPartsStatisticsInfo>.Default.Equals(this.StatsInfo, other.StatsInfo);
		}

		public override string ToString()
		{
			// A null info prints as empty text; otherwise the info's own field listing follows the
			// label.
			return "WeaponPartsStatsResponse" + ", StatsInfo: " + (StatsInfo != null ? StatsInfo.ToString() : "");
		}
	}
}

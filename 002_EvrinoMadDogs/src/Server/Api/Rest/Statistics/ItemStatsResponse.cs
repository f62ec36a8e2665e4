/*
 * Response wrapping one ItemStatisticsInfo; because that class implements IEquatable, two
 * responses are equal when their infos match on AccountId and ItemCount, not only when they share
 * an instance.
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
	public sealed class ItemStatsResponse : IResponse, IEquatable<ItemStatsResponse>
	{
		public ItemStatisticsInfo StatsInfo { get; set; }
		public ItemStatsResponse()
		{
		}

		public ItemStatsResponse(ItemStatisticsInfo statsinfo)
		{
			StatsInfo = statsinfo;
		}

		public override int GetHashCode()
		{
			var __h = 0;
			// A null info hashes to 0; otherwise the info's summed field hash passes through,
			// since 0 XOR x is x.
			__h ^= StatsInfo == null ? 0 : StatsInfo.GetHashCode();
			return __h;
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as ItemStatsResponse);
		}

		public bool Equals(ItemStatsResponse other)
		{
			if (other == null) return false; if (ReferenceEquals(this, other)) return true;
			// Two null infos compare equal; otherwise ItemStatisticsInfo's typed Equals compares
			// the fields.
			return global::System.Collections.Generic.EqualityComparer<ItemStatisticsInfo>.Default.Equals(this.StatsInfo, other.StatsInfo);
		}

		public override string ToString()
		{
			// A null info prints as empty text after the label.
			return "ItemStatsResponse" + ", StatsInfo: " + (StatsInfo != null ? StatsInfo.ToString() : "");
		}
	}
}

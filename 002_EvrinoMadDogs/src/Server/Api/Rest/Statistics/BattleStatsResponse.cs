using Evrino.MadDogs.Server.Api.Rest;
namespace Evrino.MadDogs.Server.Api.Rest.Statistics
{
	using System.CodeDom.Compiler;

	[GeneratedCode ( "Evrino.MadDogs", "" )]
	public sealed class BattleStatsResponse : Evrino.MadDogs.Server.Api.IResponse, System.IEquatable<BattleStatsResponse>
	{
		public BattleStatisticsInfo StatsInfo { get; set; }

		public BattleStatsResponse ()
		{
		}

		public BattleStatsResponse ( BattleStatisticsInfo statsinfo )
		{
			StatsInfo = statsinfo;
		}

		public override int GetHashCode ()
		{
			return StatsInfo == null ? 0 : StatsInfo.GetHashCode ();
		}

		public override bool Equals ( object value )
		{
			return Equals ( value as BattleStatsResponse );
		}

		public bool Equals ( BattleStatsResponse other )
		{
			if ( other == null )
				return false;

			if ( ReferenceEquals ( this, other ) )
				return true;

			return object.Equals ( this.StatsInfo, other.StatsInfo );
		}

		public override string ToString ()
		{
			return "BattleStatsResponse" + ", StatsInfo: " + StatsInfo?.ToString ();
		}
	}
}

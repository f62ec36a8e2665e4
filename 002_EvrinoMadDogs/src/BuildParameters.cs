/*
 * Holds fixed build metadata as static read-only fields: two hashes, the source ref, a build time
 * parsed from an ISO 8601 string, and a test-build flag.
 */
namespace Evrino.MadDogs
{
	public static class BuildParameters
	{
		public static readonly string CodeHash="046057a580cc04ecaa03042eb6b63781";
		public static readonly string CodeOrigin="refs/heads/ab_master";
		public static readonly string CommitHash="6f150a4deb3a68952e686a8f8d2bd2e4857db20f";
		public static readonly System.DateTime BuildTime=System.DateTime.Parse("2022-07-25T10:59:50.8051719Z");
		public static readonly bool IsTestBuild=false;
	}
}

/*
 * Category of a submitted issue report, coded from zero to four.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	public enum IssueReportType
	{
		Bug			= 0x00000000,
		NewFeature	= 0x00000001,
		Improvement 	= 0x00000002,
		Question 	= 0x00000003,
		SupportEmail = 0x00000004
	}
}

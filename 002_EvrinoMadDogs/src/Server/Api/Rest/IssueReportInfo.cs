/*
 * Carries one issue report as a data contract and formats it as a single log-style line.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	using System.Linq;
	using System;
	using System.Runtime.Serialization;
	using System.Collections.Generic;

	/// <summary>
	/// Information about the issue report.
	/// </summary>
	[DataContract]
	public class IssueReportInfo
	{
		[DataMember]
		public string Id { get; set; }

		[DataMember]
		public string ReporterEmail { get; set; }

		[DataMember]
		public IssueReportType Type { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public List<IssueReportAttachmentInfo> Attachments { get; set; }

		[DataMember]
		public DateTime CreationDate { get; set; }
		
		public override string ToString ( )
		{
			// Attachment file names are joined with ", ", so Attachments must be non-null here,
			// because Select throws on a null list; an empty list gives "attachments: ".
			return $"{Id}, reporter: {ReporterEmail}, type: {Type}, "
				+ $"attachments: {string.Join( ", ", Attachments.Select( a => a.FileName ).ToArray( ) )}, created: {CreationDate}, {Description}";
		}
		
	}
}

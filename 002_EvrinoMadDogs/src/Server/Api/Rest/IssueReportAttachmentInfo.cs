/*
 * Describes one file attached to an issue report; its data members carry no Name, so they
 * serialize under the property names themselves.
 */
#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.Runtime.Serialization.DataContractAttribute]
	public sealed class IssueReportAttachmentInfo
	{
		[System.Runtime.Serialization.DataMemberAttribute]
		public string Id { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute]
		public string FileName { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute]
		public int Size { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute]
		public string MediaType { get; set; }
		
		public override string ToString()
		{
			// Formats as "a1, name: log.txt, size: 2048, media type: text/plain".
			return string.Format("{0}, name: {1}, size: {2}, media type: {3}", this.Id, this.FileName, this.Size, this.MediaType);
		}
	}
}

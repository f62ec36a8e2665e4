using Evrino.MadDogs.Server.Api.Rest;

namespace Evrino.MadDogs.Server.Api.Rest.Statistics
{
	using System.CodeDom.Compiler;

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class RaidMissionResponse : Evrino.MadDogs.Server.Api.IResponse, System.IEquatable<RaidMissionResponse>
	{
		
		public System.Collections.Generic.List<RaidMissionInfo> List { get; set; }

		public RaidMissionResponse()
		{
		}

		public RaidMissionResponse(System.Collections.Generic.List<RaidMissionInfo> list)
		{
			this.List = list;
		}

		public override  int GetHashCode()
		{
			return List == null ? 0 : List.GetHashCode();
		}

		public override  bool Equals(object value)
		{
			return Equals(value as RaidMissionResponse);
		}

		public bool Equals(RaidMissionResponse other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return object.Equals(this.List, other.List);
		}

		public override  string ToString()
		{
			return "RaidMissionResponse" + ", List: " + List?.ToString();
		}
	}

	
	
	public class RaidMissionInfo
	{
		public string Event { get; set; }

		public System.DateTime Date { get; set; }

		public string AccountId { get; set; }

		public string Command { get; set; }

		public string Revision { get; set; }

		public long GameTime { get; set; }

		public string GameDataVersion { get; set; }

		public bool IsPaying { get; set; }

		/*MISSION*/

		public string InstanceId { get; set; }

		public string ContainerId { get; set; }

		public int Tier { get; set; }

		public int MoneyReward { get; set; }

		public string[] PlaycardTemplateIds { get; set; }

		public string[] ItemTemplateIds { get; set; }

		public string CarTemplateId { get; set; }


		public long Duration { get; set; }

		public long Cooldown { get; set; }
	}
}

using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ClanMemberDemotedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<ClanMemberDemotedEvent>
	{
		public string DemotedByMemberId { get; set; }
		public string DemotedMemberId { get; set; }
		public int NewRank { get; set; }
		
		public ClanMemberDemotedEvent()
		{
		}

		public ClanMemberDemotedEvent(string demotedbymemberid, string demotedmemberid, int newrank)
		{
			this.DemotedByMemberId = demotedbymemberid;
			this.DemotedMemberId = demotedmemberid;
			this.NewRank = newrank;
		}

		public override int GetHashCode()
		{
			return ((DemotedByMemberId == null ? 0 : DemotedByMemberId.GetHashCode())) + ((DemotedMemberId == null ? 0 : DemotedMemberId.GetHashCode())) + ((NewRank == 0 ? 0 : NewRank.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ClanMemberDemotedEvent);
		}
		
		public bool Equals(ClanMemberDemotedEvent other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(DemotedByMemberId, other.DemotedByMemberId) && 
				object.Equals(DemotedMemberId, other.DemotedMemberId) && 
				object.Equals(NewRank, other.NewRank);
		}

		public override string ToString()
		{
			return "ClanMemberDemotedEvent, DemotedByMemberId: " + DemotedByMemberId + ", DemotedMemberId: " + DemotedMemberId + ", NewRank: " + NewRank.ToString();
		}

	}

}

using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ClanMemberPromotedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<ClanMemberPromotedEvent>
	{
		public string PromotedByMemberId { get; set; }
		public string PromotedMemberId { get; set; }
		public int NewRank { get; set; }
		
		public ClanMemberPromotedEvent()
		{
		}

		public ClanMemberPromotedEvent(string promotedbymemberid, string promotedmemberid, int newrank)
		{
			this.PromotedByMemberId = promotedbymemberid;
			this.PromotedMemberId = promotedmemberid;
			this.NewRank = newrank;
		}

		public override int GetHashCode()
		{
			return ((PromotedByMemberId == null ? 0 : PromotedByMemberId.GetHashCode())) + ((PromotedMemberId == null ? 0 : PromotedMemberId.GetHashCode())) + ((NewRank == 0 ? 0 : NewRank.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ClanMemberPromotedEvent);
		}
		
		public bool Equals(ClanMemberPromotedEvent other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(PromotedByMemberId, other.PromotedByMemberId) && 
				object.Equals(PromotedMemberId, other.PromotedMemberId) && 
				object.Equals(NewRank, other.NewRank);
		}

		public override string ToString()
		{
			return "ClanMemberPromotedEvent, PromotedByMemberId: " + PromotedByMemberId + ", PromotedMemberId: " + PromotedMemberId + ", NewRank: " + NewRank.ToString();
		}

	}

}

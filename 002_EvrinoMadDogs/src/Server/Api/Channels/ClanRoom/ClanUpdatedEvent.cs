using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ClanUpdatedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<ClanUpdatedEvent>
	{
		public string UpdatedByMemberId { get; set; }
		public string NewName { get; set; }
		public string NewPicture { get; set; }
		public string NewDescription { get; set; }
		public ClanMembershipConditions? NewMembershipConditions { get; set; }
		public int? NewMembershipScoreRequirement { get; set; }
		
		public ClanUpdatedEvent()
		{
		}

		public ClanUpdatedEvent(string updatedbymemberid, string newname, string newpicture, string newdescription, MadDogs.Server.Api.Channels.ClanRoom.ClanMembershipConditions? newmembershipconditions, int? newmembershipscorerequirement)
		{
			this.UpdatedByMemberId = updatedbymemberid;
			this.NewName = newname;
			this.NewPicture = newpicture;
			this.NewDescription = newdescription;
			this.NewMembershipConditions = newmembershipconditions;
			this.NewMembershipScoreRequirement = newmembershipscorerequirement;
		}

		public override int GetHashCode()
		{
			return ((UpdatedByMemberId == null ? 0 : UpdatedByMemberId.GetHashCode())) + ((NewName == null ? 0 : NewName.GetHashCode())) + ((NewPicture == null ? 0 : NewPicture.GetHashCode())) + ((NewDescription == null ? 0 : NewDescription.GetHashCode())) + ((NewMembershipConditions == null ? 0 : NewMembershipConditions.GetHashCode())) + ((NewMembershipScoreRequirement == null ? 0 : NewMembershipScoreRequirement.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ClanUpdatedEvent);
		}
		
		public bool Equals(ClanUpdatedEvent other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(UpdatedByMemberId, other.UpdatedByMemberId) && 
				object.Equals(NewName, other.NewName) && 
				object.Equals(NewPicture, other.NewPicture) && 
				object.Equals(NewDescription, other.NewDescription) && 
				System.Collections.Generic.EqualityComparer<Nullable<MadDogs.Server.Api.Channels.ClanRoom.ClanMembershipConditions>>.Default.Equals(NewMembershipConditions, other.NewMembershipConditions) && 
				System.Collections.Generic.EqualityComparer<Nullable<int>>.Default.Equals(NewMembershipScoreRequirement, other.NewMembershipScoreRequirement) && 
				true;
		}

		public override string ToString()
		{
			return "ClanUpdatedEvent, UpdatedByMemberId: " + UpdatedByMemberId + ", NewName: " + NewName + ", NewPicture: " + NewPicture + ", NewDescription: " + NewDescription + ", NewMembershipConditions: " + NewMembershipConditions.ToString() + ", NewMembershipScoreRequirement: " + NewMembershipScoreRequirement.ToString();
		}

	}

}

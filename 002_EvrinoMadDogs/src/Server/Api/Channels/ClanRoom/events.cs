using System;
using System.CodeDom.Compiler;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanMemberInvitedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<ClanMemberInvitedEvent>
    {
        public string InvitedByMemberId { get; set; }
        public string InvitedProfileId { get; set; }

        public ClanMemberInvitedEvent() {}
        public ClanMemberInvitedEvent(string invitedbymemberid, string invitedprofileid)
        {
            this.InvitedByMemberId = invitedbymemberid;
            this.InvitedProfileId = invitedprofileid;
        }

        public override int GetHashCode()
        {
            return (this.InvitedByMemberId == null ? 0 : this.InvitedByMemberId.GetHashCode()) + (this.InvitedProfileId == null ? 0 : this.InvitedProfileId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as ClanMemberInvitedEvent);
        }

        public bool Equals(ClanMemberInvitedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;

            return
                object.Equals(this.InvitedByMemberId, other.InvitedByMemberId) &&
                object.Equals(this.InvitedProfileId, other.InvitedProfileId);
        }

        public override string ToString()
        {
            return "ClanMemberInvitedEvent, InvitedByMemberId: " + this.InvitedByMemberId + ", InvitedProfileId: " + this.InvitedProfileId;
        }
    }
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanMemberJoinedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<ClanMemberJoinedEvent>
    {
        public string AddedByMemberId { get; set; }
        public string JoinedProfileId { get; set; }

        public ClanMemberJoinedEvent() {}
        public ClanMemberJoinedEvent(string addedbymemberid, string joinedprofileid)
        {
            this.AddedByMemberId = addedbymemberid;
            this.JoinedProfileId = joinedprofileid;
        }

        public override int GetHashCode()
        {
            return (this.AddedByMemberId == null ? 0 : this.AddedByMemberId.GetHashCode()) + (this.JoinedProfileId == null ? 0 : this.JoinedProfileId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as ClanMemberJoinedEvent);
        }

        public bool Equals(ClanMemberJoinedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;

            return
                object.Equals(this.AddedByMemberId, other.AddedByMemberId) &&
                object.Equals(this.JoinedProfileId, other.JoinedProfileId);
        }

        public override string ToString()
        {
            return "ClanMemberJoinedEvent, AddedByMemberId: " + this.AddedByMemberId + ", JoinedProfileId: " + this.JoinedProfileId;
        }
    }
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanRequestRejectedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<ClanRequestRejectedEvent>
    {
        public string RejectedByMemberId { get; set; }
        public string RejectedProfileId { get; set; }

        public ClanRequestRejectedEvent() {}
        public ClanRequestRejectedEvent(string rejectedbymemberid, string rejectedprofileid)
        {
            this.RejectedByMemberId = rejectedbymemberid;
            this.RejectedProfileId = rejectedprofileid;
        }

        public override int GetHashCode()
        {
            return (this.RejectedByMemberId == null ? 0 : this.RejectedByMemberId.GetHashCode()) + (this.RejectedProfileId == null ? 0 : this.RejectedProfileId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as ClanRequestRejectedEvent);
        }

        public bool Equals(ClanRequestRejectedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;

            return
                object.Equals(this.RejectedByMemberId, other.RejectedByMemberId) &&
                object.Equals(this.RejectedProfileId, other.RejectedProfileId);
        }

        public override string ToString()
        {
            return "ClanRequestRejectedEvent, RejectedByMemberId: " + this.RejectedByMemberId + ", RejectedProfileId: " + this.RejectedProfileId;
        }
    }
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanMemberKickedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<ClanMemberKickedEvent>
    {
        public string KickedByMemberId { get; set; }
        public string KickedMemberId { get; set; }

        public ClanMemberKickedEvent() {}
        public ClanMemberKickedEvent(string kickedbymemberid, string kickedmemberid)
        {
            this.KickedByMemberId = kickedbymemberid;
            this.KickedMemberId = kickedmemberid;
        }

        public override int GetHashCode()
        {
            return (this.KickedByMemberId == null ? 0 : this.KickedByMemberId.GetHashCode()) + (this.KickedMemberId == null ? 0 : this.KickedMemberId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as ClanMemberKickedEvent);
        }

        public bool Equals(ClanMemberKickedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;

            return
                object.Equals(this.KickedByMemberId, other.KickedByMemberId) &&
                object.Equals(this.KickedMemberId, other.KickedMemberId);
        }

        public override string ToString()
        {
            return "ClanMemberKickedEvent, KickedByMemberId: " + this.KickedByMemberId + ", KickedMemberId: " + this.KickedMemberId;
        }
    }
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanJoinRequestEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<ClanJoinRequestEvent>
    {
        public string RequestingMemberId { get; set; }

        public ClanJoinRequestEvent() {}
        public ClanJoinRequestEvent(string requestingmemberid)
        {
            this.RequestingMemberId = requestingmemberid;
        }

        public override int GetHashCode()
        {
            return (this.RequestingMemberId == null ? 0 : this.RequestingMemberId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as ClanJoinRequestEvent);
        }

        public bool Equals(ClanJoinRequestEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;

            return
                object.Equals(this.RequestingMemberId, other.RequestingMemberId);
        }

        public override string ToString()
        {
            return "ClanJoinRequestEvent, RequestingMemberId: " + this.RequestingMemberId;
        }
    }
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanMemberUpdatedEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<ClanMemberUpdatedEvent>
    {
        public string MemberId { get; set; }
        public string NewName { get; set; }
        public string NewPicture { get; set; }

        public ClanMemberUpdatedEvent() {}
        public ClanMemberUpdatedEvent(string memberid, string newname, string newpicture)
        {
            this.MemberId = memberid;
            this.NewName = newname;
            this.NewPicture = newpicture;
        }

        public override int GetHashCode()
        {
            return (this.MemberId == null ? 0 : this.MemberId.GetHashCode()) + (this.NewName == null ? 0 : this.NewName.GetHashCode()) + (this.NewPicture == null ? 0 : this.NewPicture.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as ClanMemberUpdatedEvent);
        }

        public bool Equals(ClanMemberUpdatedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;

            return
                object.Equals(this.MemberId, other.MemberId) &&
                object.Equals(this.NewName, other.NewName) &&
                object.Equals(this.NewPicture, other.NewPicture);
        }

        public override string ToString()
        {
            return "ClanMemberUpdatedEvent, MemberId: " + this.MemberId + ", NewName: " + this.NewName + ", NewPicture: " + this.NewPicture;
        }
    }
}

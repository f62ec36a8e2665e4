using System;
using System.Collections.Generic;
using MediatR;
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanMessageFeedRequest : IRequest<ClanMessageFeedResponse>, IEquatable<ClanMessageFeedRequest>
	{
		public DateTime? FromTime { get; set; }
		public DateTime? ToTime { get; set; }
		public int? LimitCount { get; set; }

		public ClanMessageFeedRequest() { }

		public ClanMessageFeedRequest(DateTime? fromtime, DateTime? totime, int? limitcount)
		{
			this.FromTime = fromtime;
			this.ToTime = totime;
			this.LimitCount = limitcount;
		}

		public override int GetHashCode()
		{
			return (this.FromTime == null ? 0 : this.FromTime.GetHashCode()) + (this.ToTime == null ? 0 : this.ToTime.GetHashCode()) + (this.LimitCount == null ? 0 : this.LimitCount.GetHashCode());
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanMessageFeedRequest);
		}

		public bool Equals(ClanMessageFeedRequest other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.FromTime, other.FromTime) && Equals(this.ToTime, other.ToTime) && Equals(this.LimitCount, other.LimitCount);
		}


		public override string ToString()
		{
			return "ClanMessageFeedRequest, FromTime: " + this.FromTime.ToString() + ", ToTime: " + this.ToTime.ToString() + ", LimitCount: " + this.LimitCount.ToString();
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanMessageFeedResponse : IResponse, IEquatable<ClanMessageFeedResponse>
	{
		public List<ClanMessageInfo> Messages { get; set; }

		public ClanMessageFeedResponse() { }

		public ClanMessageFeedResponse(List<ClanMessageInfo> messages)
		{
			this.Messages = messages;
		}

		public override int GetHashCode()
		{
			return (this.Messages == null ? 0 : this.Messages.GetHashCode());
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanMessageFeedResponse);
		}

		public bool Equals(ClanMessageFeedResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.Messages, other.Messages);
		}


		public override string ToString()
		{
			return "ClanMessageFeedResponse, Messages: " + this.Messages?.ToString();
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanPostMessageRequest : IRequest<ClanPostMessageResponse>, IEquatable<ClanPostMessageRequest>
	{
		public string Content { get; set; }
		public bool IsMessageOfTheDay { get; set; }
		public TimeSpan MessageOfTheDayExpiration { get; set; }

		public ClanPostMessageRequest() { }

		public ClanPostMessageRequest(String content, bool ismessageoftheday, TimeSpan messageofthedayexpiration)
		{
			this.Content = content;
			this.IsMessageOfTheDay = ismessageoftheday;
			this.MessageOfTheDayExpiration = messageofthedayexpiration;
		}

		public override int GetHashCode()
		{
			return (this.Content == null ? 0 : this.Content.GetHashCode()) + this.IsMessageOfTheDay.GetHashCode() + ((this.MessageOfTheDayExpiration == default(TimeSpan)) ? 0 : this.MessageOfTheDayExpiration.GetHashCode());
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanPostMessageRequest);
		}

		public bool Equals(ClanPostMessageRequest other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.Content, other.Content) && Equals(this.IsMessageOfTheDay, other.IsMessageOfTheDay) && Equals(this.MessageOfTheDayExpiration, other.MessageOfTheDayExpiration);
		}


		public override string ToString()
		{
			return "ClanPostMessageRequest, Content: " + this.Content + ", IsMessageOfTheDay: " + this.IsMessageOfTheDay.ToString() + ", MessageOfTheDayExpiration: " + this.MessageOfTheDayExpiration.ToString();
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanPostMessageResponse : IResponse, IEquatable<ClanPostMessageResponse>
	{
		public ClanPostMessageResult Result { get; set; }

		public ClanPostMessageResponse() { }

		public ClanPostMessageResponse(ClanPostMessageResult result)
		{
			this.Result = result;
		}

		public override int GetHashCode()
		{
			return (int)this.Result == 0 ? 0 : this.Result.GetHashCode();
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanPostMessageResponse);
		}

		public bool Equals(ClanPostMessageResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.Result, other.Result);
		}


		public override string ToString()
		{
			return "ClanPostMessageResponse, Result: " + this.Result.ToString();
		}
		public static implicit operator ClanPostMessageResponse(ClanPostMessageResult result)
		{
			return new ClanPostMessageResponse(result);
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanUpdateRequest : IRequest<ClanUpdateResponse>, IEquatable<ClanUpdateRequest>
	{
		public string NewName { get; set; }
		public string NewPicture { get; set; }
		public string NewDescription { get; set; }
		public ClanMembershipConditions? NewMembershipConditions { get; set; }
		public int? NewMembershipScoreRequirement { get; set; }
		public string NewLocation { get; set; }

		public ClanUpdateRequest() { }

		public ClanUpdateRequest(string newname, string newpicture, string newdescription, ClanMembershipConditions? newmembershipconditions, int? newmembershipscorerequirement, string newlocation)
		{
			this.NewName = newname;
			this.NewPicture = newpicture;
			this.NewDescription = newdescription;
			this.NewMembershipConditions = newmembershipconditions;
			this.NewMembershipScoreRequirement = newmembershipscorerequirement;
			this.NewLocation = newlocation;
		}

		public override int GetHashCode()
		{
			return (this.NewName == null ? 0 : this.NewName.GetHashCode()) + (this.NewPicture == null ? 0 : this.NewPicture.GetHashCode()) + (this.NewDescription == null ? 0 : this.NewDescription.GetHashCode()) + (this.NewMembershipConditions == null ? 0 : this.NewMembershipConditions.GetHashCode()) + (this.NewMembershipScoreRequirement == null ? 0 : this.NewMembershipScoreRequirement.GetHashCode()) + (this.NewLocation == null ? 0 : this.NewLocation.GetHashCode());
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanUpdateRequest);
		}

		public bool Equals(ClanUpdateRequest other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.NewName, other.NewName) && Equals(this.NewPicture, other.NewPicture) && Equals(this.NewDescription, other.NewDescription) && Equals(this.NewMembershipConditions, other.NewMembershipConditions) && Equals(this.NewMembershipScoreRequirement, other.NewMembershipScoreRequirement) && Equals(this.NewLocation, other.NewLocation);
		}


		public override string ToString()
		{
			return "ClanUpdateRequest, NewName: " + this.NewName + ", NewPicture: " + this.NewPicture + ", NewDescription: " + this.NewDescription + ", NewMembershipConditions: " + this.NewMembershipConditions.ToString() + ", NewMembershipScoreRequirement: " + this.NewMembershipScoreRequirement.ToString() + ", NewLocation: " + this.NewLocation;
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanUpdateResponse : IResponse, IEquatable<ClanUpdateResponse>
	{
		public ClanUpdateResult UpdateResult { get; set; }

		public ClanUpdateResponse() { }

		public ClanUpdateResponse(ClanUpdateResult updateresult)
		{
			this.UpdateResult = updateresult;
		}

		public override int GetHashCode()
		{
			return (int)this.UpdateResult == 0 ? 0 : this.UpdateResult.GetHashCode();
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanUpdateResponse);
		}

		public bool Equals(ClanUpdateResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.UpdateResult, other.UpdateResult);
		}


		public override string ToString()
		{
			return "ClanUpdateResponse, UpdateResult: " + this.UpdateResult.ToString();
		}
		public static implicit operator ClanUpdateResponse(ClanUpdateResult result)
		{
			return new ClanUpdateResponse(result);
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanInviteResponse : IResponse, IEquatable<ClanInviteResponse>
	{
		public ClanInviteResult InviteResult { get; set; }

		public ClanInviteResponse() { }

		public ClanInviteResponse(ClanInviteResult inviteresult)
		{
			this.InviteResult = inviteresult;
		}

		public override int GetHashCode()
		{
			return (int)this.InviteResult == 0 ? 0 : this.InviteResult.GetHashCode();
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanInviteResponse);
		}

		public bool Equals(ClanInviteResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.InviteResult, other.InviteResult);
		}


		public override string ToString()
		{
			return "ClanInviteResponse, InviteResult: " + this.InviteResult.ToString();
		}
		public static implicit operator ClanInviteResponse(ClanInviteResult result)
		{
			return new ClanInviteResponse(result);
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanPromoteRequest : IRequest<ClanPromoteResponse>, IEquatable<ClanPromoteRequest>
	{
		public string MemberIdToPromote { get; set; }
		public int FromRank { get; set; }

		public ClanPromoteRequest() { }

		public ClanPromoteRequest(string memberidtopromote, int fromrank)
		{
			this.MemberIdToPromote = memberidtopromote;
			this.FromRank = fromrank;
		}

		public override int GetHashCode()
		{
			return (this.MemberIdToPromote == null ? 0 : this.MemberIdToPromote.GetHashCode()) + (this.FromRank == 0 ? 0 : this.FromRank.GetHashCode());
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanPromoteRequest);
		}

		public bool Equals(ClanPromoteRequest other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.MemberIdToPromote, other.MemberIdToPromote) && Equals(this.FromRank, other.FromRank);
		}


		public override string ToString()
		{
			return "ClanPromoteRequest, MemberIdToPromote: " + this.MemberIdToPromote + ", FromRank: " + this.FromRank.ToString();
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanDemoteRequest : IRequest<ClanPromoteResponse>, IEquatable<ClanDemoteRequest>
	{
		public string MemberIdToDemote { get; set; }
		public int FromRank { get; set; }

		public ClanDemoteRequest() { }

		public ClanDemoteRequest(string memberidtodemote, int fromrank)
		{
			this.MemberIdToDemote = memberidtodemote;
			this.FromRank = fromrank;
		}

		public override int GetHashCode()
		{
			return (this.MemberIdToDemote == null ? 0 : this.MemberIdToDemote.GetHashCode()) + (this.FromRank == 0 ? 0 : this.FromRank.GetHashCode());
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanDemoteRequest);
		}

		public bool Equals(ClanDemoteRequest other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.MemberIdToDemote, other.MemberIdToDemote) && Equals(this.FromRank, other.FromRank);
		}


		public override string ToString()
		{
			return "ClanDemoteRequest, MemberIdToDemote: " + this.MemberIdToDemote + ", FromRank: " + this.FromRank.ToString();
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanPromoteResponse : IResponse, IEquatable<ClanPromoteResponse>
	{
		public ClanPromoteResult InviteResult { get; set; }

		public ClanPromoteResponse() { }

		public ClanPromoteResponse(ClanPromoteResult inviteresult)
		{
			this.InviteResult = inviteresult;
		}

		public override int GetHashCode()
		{
			return (int)this.InviteResult == 0 ? 0 : this.InviteResult.GetHashCode();
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanPromoteResponse);
		}

		public bool Equals(ClanPromoteResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.InviteResult, other.InviteResult);
		}


		public override string ToString()
		{
			return "ClanPromoteResponse, InviteResult: " + this.InviteResult.ToString();
		}
		public static implicit operator ClanPromoteResponse(ClanPromoteResult result)
		{
			return new ClanPromoteResponse(result);
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanAskPlaycardsRequest : IRequest<SuccessResponse>, IEquatable<ClanAskPlaycardsRequest>
	{
		public string PlaycardTemplateId { get; set; }
		public int Quantity { get; set; }

		public ClanAskPlaycardsRequest() { }

		public ClanAskPlaycardsRequest(string playcardtemplateid, int quantity)
		{
			this.PlaycardTemplateId = playcardtemplateid;
			this.Quantity = quantity;
		}

		public override int GetHashCode()
		{
			return (this.PlaycardTemplateId == null ? 0 : this.PlaycardTemplateId.GetHashCode()) + (this.Quantity == 0 ? 0 : this.Quantity.GetHashCode());
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanAskPlaycardsRequest);
		}

		public bool Equals(ClanAskPlaycardsRequest other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.PlaycardTemplateId, other.PlaycardTemplateId) && Equals(this.Quantity, other.Quantity);
		}


		public override string ToString()
		{
			return "ClanAskPlaycardsRequest, PlaycardTemplateId: " + this.PlaycardTemplateId + ", Quantity: " + this.Quantity.ToString();
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClanDonatePlaycardsRequest : IRequest<SuccessResponse>, IEquatable<ClanDonatePlaycardsRequest>
	{
		public string AskingPlayerId { get; set; }
		public string PlaycardTemplateId { get; set; }
		public int Quantity { get; set; }

		public ClanDonatePlaycardsRequest() { }

		public ClanDonatePlaycardsRequest(string askingplayerid, string playcardtemplateid, int quantity)
		{
			this.AskingPlayerId = askingplayerid;
			this.PlaycardTemplateId = playcardtemplateid;
			this.Quantity = quantity;
		}

		public override int GetHashCode()
		{
			return (this.AskingPlayerId == null ? 0 : this.AskingPlayerId.GetHashCode()) + (this.PlaycardTemplateId == null ? 0 : this.PlaycardTemplateId.GetHashCode()) + (this.Quantity == 0 ? 0 : this.Quantity.GetHashCode());
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ClanDonatePlaycardsRequest);
		}

		public bool Equals(ClanDonatePlaycardsRequest other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.AskingPlayerId, other.AskingPlayerId) && Equals(this.PlaycardTemplateId, other.PlaycardTemplateId) && Equals(this.Quantity, other.Quantity);
		}


		public override string ToString()
		{
			return "ClanDonatePlaycardsRequest, AskingPlayerId: " + this.AskingPlayerId + ", PlaycardTemplateId: " + this.PlaycardTemplateId + ", Quantity: " + this.Quantity.ToString();
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PrivateClanResponse : IResponse, IEquatable<PrivateClanResponse>
	{
		public PrivateClanInfo Clan { get; set; }

		public PrivateClanResponse() { }

		public PrivateClanResponse(PrivateClanInfo clan)
		{
			this.Clan = clan;
		}

		public override int GetHashCode()
		{
			return (this.Clan == null ? 0 : this.Clan.GetHashCode());
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as PrivateClanResponse);
		}

		public bool Equals(PrivateClanResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.Clan, other.Clan);
		}


		public override string ToString()
		{
			return "PrivateClanResponse, Clan: " + this.Clan?.ToString();
		}
	}
}
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PrivateClanInfoUpdatedEvent : IEvent, Game.Events.IEvent, IEquatable<PrivateClanInfoUpdatedEvent>
	{
		public PrivateClanInfo NewClanInfo { get; set; }

		public PrivateClanInfoUpdatedEvent() { }

		public PrivateClanInfoUpdatedEvent(PrivateClanInfo newclaninfo)
		{
			this.NewClanInfo = newclaninfo;
		}

		public override int GetHashCode()
		{
			return (this.NewClanInfo == null ? 0 : this.NewClanInfo.GetHashCode());
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as PrivateClanInfoUpdatedEvent);
		}

		public bool Equals(PrivateClanInfoUpdatedEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return Equals(this.NewClanInfo, other.NewClanInfo);
		}


		public override string ToString()
		{
			return "PrivateClanInfoUpdatedEvent, NewClanInfo: " + this.NewClanInfo?.ToString();
		}
	}
}

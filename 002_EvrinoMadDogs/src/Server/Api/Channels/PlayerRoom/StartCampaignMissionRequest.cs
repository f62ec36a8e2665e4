using MediatR;
namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Класс StartCampaignMissionRequest: IRequest<BattleRoomResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class StartCampaignMissionRequest : IRequest<BattleRoomResponse>, global::System.IEquatable<StartCampaignMissionRequest>
    {
        public string CampaignMissionId { get; set; }
        public List<int> PlaycardItemIds { get; set; }
        public int CarItemId { get; set; }

        public StartCampaignMissionRequest()
        {
        }
        public StartCampaignMissionRequest(string campaignmissionid, List<int> playcarditemids, int caritemid)
        {
            this.CampaignMissionId = campaignmissionid;
            this.PlaycardItemIds = playcarditemids;
            this.CarItemId = caritemid;
        }

        public override Int32 GetHashCode()
        {
            return ((this.CampaignMissionId == null) ? 0 : this.CampaignMissionId.GetHashCode()) + ((this.PlaycardItemIds == null) ? 0 : this.PlaycardItemIds.GetHashCode()) + ((this.CarItemId == 0) ? 0 : this.CarItemId.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as StartCampaignMissionRequest);
        }

        public Boolean Equals(StartCampaignMissionRequest other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.CampaignMissionId, other.CampaignMissionId) && Object.Equals(this.PlaycardItemIds, other.PlaycardItemIds) && Object.Equals(this.CarItemId, other.CarItemId);
        }

        public override String ToString()
        {
            return "StartCampaignMissionRequest, CampaignMissionId: " + this.CampaignMissionId + ", PlaycardItemIds: " + this.PlaycardItemIds + ", CarItemId: " + this.CarItemId;
        }
    };

    /// <summary>
    /// Класс BattleRoomRequest: IRequest<BattleRoomResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class BattleRoomRequest : IRequest<BattleRoomResponse>, global::System.IEquatable<BattleRoomRequest>
    {
        public int Unused { get; set; }

        public BattleRoomRequest()
        {
        }
        public BattleRoomRequest(int unused)
        {
            this.Unused = unused;
        }

        public override Int32 GetHashCode()
        {
            return ((this.Unused == 0) ? 0 : this.Unused.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as BattleRoomRequest);
        }

        public Boolean Equals(BattleRoomRequest other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.Unused, other.Unused);
        }

        public override String ToString()
        {
            return "BattleRoomRequest, Unused: " + this.Unused;
        }
    };

    /// <summary>
    /// Класс BattleRoomResponse: IResponse, IEquatable<BattleRoomResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class BattleRoomResponse : IResponse, global::System.IEquatable<BattleRoomResponse>
    {
        public string BattleRoomId { get; set; }

        public BattleRoomResponse()
        {
        }
        public BattleRoomResponse(string battleroomid)
        {
            this.BattleRoomId = battleroomid;
        }

        public override Int32 GetHashCode()
        {
            return ((this.BattleRoomId == null) ? 0 : this.BattleRoomId.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as BattleRoomResponse);
        }

        public Boolean Equals(BattleRoomResponse other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.BattleRoomId, other.BattleRoomId);
        }

        public override String ToString()
        {
            return "BattleRoomResponse, BattleRoomId: " + this.BattleRoomId;
        }
    };

    /// <summary>
    /// Класс GameWorldStateRequest: IRequest<SuccessResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GameWorldStateRequest : IRequest<SuccessResponse>, global::System.IEquatable<GameWorldStateRequest>
    {
        public string LastKnownRevision { get; set; }

        public GameWorldStateRequest()
        {
        }
        public GameWorldStateRequest(string lastknownrevision)
        {
            this.LastKnownRevision = lastknownrevision;
        }

        public override Int32 GetHashCode()
        {
            return ((this.LastKnownRevision == null) ? 0 : this.LastKnownRevision.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as GameWorldStateRequest);
        }

        public Boolean Equals(GameWorldStateRequest other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.LastKnownRevision, other.LastKnownRevision);
        }

        public override String ToString()
        {
            return "GameWorldStateRequest, LastKnownRevision: " + this.LastKnownRevision;
        }
    };

    /// <summary>
    /// Класс PendingRewardInfo: IEquatable<PendingRewardInfo>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PendingRewardInfo : global::System.IEquatable<PendingRewardInfo>
    {
        public string Id { get; set; }
        public global::Evrino.MadDogs.Game.Commands.Strategy.Items.ItemOrigin Origin { get; set; }
        public Dictionary<string, int> Items { get; set; }
        public DateTime ExpirationTime { get; set; }
        public string Message { get; set; }

        public PendingRewardInfo()
        {
        }
        public PendingRewardInfo(string id, global::Evrino.MadDogs.Game.Commands.Strategy.Items.ItemOrigin origin, Dictionary<string, int> items, DateTime expirationtime, string message)
        {
            this.Id = id;
            this.Origin = origin;
            this.Items = items;
            this.ExpirationTime = expirationtime;
            this.Message = message;
        }

        public override Int32 GetHashCode()
        {
            return ((this.Id == null) ? 0 : this.Id.GetHashCode()) + (((global::System.Int32)this.Origin == 0) ? 0 : this.Origin.GetHashCode()) + ((this.Items == null) ? 0 : this.Items.GetHashCode()) + ((this.ExpirationTime == default(DateTime)) ? 0 : this.ExpirationTime.GetHashCode()) + ((this.Message == null) ? 0 : this.Message.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as PendingRewardInfo);
        }

        public Boolean Equals(PendingRewardInfo other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.Id, other.Id) && Object.Equals(this.Origin, other.Origin) && Object.Equals(this.Items, other.Items) && Object.Equals(this.ExpirationTime, other.ExpirationTime) && Object.Equals(this.Message, other.Message);
        }

        public override String ToString()
        {
            return "PendingRewardInfo, Id: " + this.Id + ", Origin: " + this.Origin + ", Items: " + this.Items + ", ExpirationTime: " + this.ExpirationTime + ", Message: " + this.Message;
        }
    };

    /// <summary>
    /// Класс PendingRewardsRequest: IRequest<PendingRewardsResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PendingRewardsRequest : IRequest<PendingRewardsResponse>, global::System.IEquatable<PendingRewardsRequest>
    {
        public int Unused { get; set; }

        public PendingRewardsRequest()
        {
        }
        public PendingRewardsRequest(int unused)
        {
            this.Unused = unused;
        }

        public override Int32 GetHashCode()
        {
            return ((this.Unused == 0) ? 0 : this.Unused.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as PendingRewardsRequest);
        }

        public Boolean Equals(PendingRewardsRequest other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.Unused, other.Unused);
        }

        public override String ToString()
        {
            return "PendingRewardsRequest, Unused: " + this.Unused;
        }
    };

    /// <summary>
    /// Класс PendingRewardsResponse: IResponse, IEquatable<PendingRewardsResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PendingRewardsResponse : IResponse, global::System.IEquatable<PendingRewardsResponse>
    {
        public List<PendingRewardInfo> Rewards { get; set; }

        public PendingRewardsResponse()
        {
        }
        public PendingRewardsResponse(List<PendingRewardInfo> rewards)
        {
            this.Rewards = rewards;
        }

        public override Int32 GetHashCode()
        {
            return ((this.Rewards == null) ? 0 : this.Rewards.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as PendingRewardsResponse);
        }

        public Boolean Equals(PendingRewardsResponse other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.Rewards, other.Rewards);
        }

        public override String ToString()
        {
            return "PendingRewardsResponse, Rewards: " + this.Rewards;
        }
    };

    /// <summary>
    /// Класс ClaimRewardRequest: IRequest<SuccessResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClaimRewardRequest : IRequest<SuccessResponse>, global::System.IEquatable<ClaimRewardRequest>
    {
        public string PendingRewardId { get; set; }

        public ClaimRewardRequest()
        {
        }
        public ClaimRewardRequest(string pendingrewardid)
        {
            this.PendingRewardId = pendingrewardid;
        }

        public override Int32 GetHashCode()
        {
            return ((this.PendingRewardId == null) ? 0 : this.PendingRewardId.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as ClaimRewardRequest);
        }

        public Boolean Equals(ClaimRewardRequest other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.PendingRewardId, other.PendingRewardId);
        }

        public override String ToString()
        {
            return "ClaimRewardRequest, PendingRewardId: " + this.PendingRewardId;
        }
    };

    /// <summary>
    /// Класс TournamentRatingRequest: IRequest<TournamentRatingResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class TournamentRatingRequest : IRequest<TournamentRatingResponse>, global::System.IEquatable<TournamentRatingRequest>
    {
        public int Unused { get; set; }

        public TournamentRatingRequest()
        {
        }
        public TournamentRatingRequest(int unused)
        {
            this.Unused = unused;
        }

        public override Int32 GetHashCode()
        {
            return ((this.Unused == 0) ? 0 : this.Unused.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as TournamentRatingRequest);
        }

        public Boolean Equals(TournamentRatingRequest other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.Unused, other.Unused);
        }

        public override String ToString()
        {
            return "TournamentRatingRequest, Unused: " + this.Unused;
        }
    };

    /// <summary>
    /// Класс TournamentRatingResponse: IResponse, IEquatable<TournamentRatingResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class TournamentRatingResponse : IResponse, global::System.IEquatable<TournamentRatingResponse>
    {
        public string TournamentId { get; set; }
        public List<global::Evrino.MadDogs.Server.Api.Rest.TournamentRatingInfo> Participants { get; set; }

        public TournamentRatingResponse()
        {
        }
        public TournamentRatingResponse(string tournamentid, List<global::Evrino.MadDogs.Server.Api.Rest.TournamentRatingInfo> participants)
        {
            this.TournamentId = tournamentid;
            this.Participants = participants;
        }

        public override Int32 GetHashCode()
        {
            return ((this.TournamentId == null) ? 0 : this.TournamentId.GetHashCode()) + ((this.Participants == null) ? 0 : this.Participants.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as TournamentRatingResponse);
        }

        public Boolean Equals(TournamentRatingResponse other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.TournamentId, other.TournamentId) && Object.Equals(this.Participants, other.Participants);
        }

        public override String ToString()
        {
            return "TournamentRatingResponse, TournamentId: " + this.TournamentId + ", Participants: " + this.Participants;
        }
    };

    /// <summary>
    /// Класс PendingPaymentsRequest: IRequest<PendingPaymentsResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PendingPaymentsRequest : IRequest<PendingPaymentsResponse>, global::System.IEquatable<PendingPaymentsRequest>
    {
        public int Unused { get; set; }

        public PendingPaymentsRequest()
        {
        }
        public PendingPaymentsRequest(int unused)
        {
            this.Unused = unused;
        }

        public override Int32 GetHashCode()
        {
            return ((this.Unused == 0) ? 0 : this.Unused.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as PendingPaymentsRequest);
        }

        public Boolean Equals(PendingPaymentsRequest other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.Unused, other.Unused);
        }

        public override String ToString()
        {
            return "PendingPaymentsRequest, Unused: " + this.Unused;
        }
    };

    /// <summary>
    /// Класс PendingPaymentsResponse: IResponse, IEquatable<PendingPaymentsResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PendingPaymentsResponse : IResponse, global::System.IEquatable<PendingPaymentsResponse>
    {
        public List<global::Evrino.MadDogs.Server.Api.Rest.PendingPaymentInfo> PendingPaymentInfos { get; set; }

        public PendingPaymentsResponse()
        {
        }
        public PendingPaymentsResponse(List<global::Evrino.MadDogs.Server.Api.Rest.PendingPaymentInfo> pendingpaymentinfos)
        {
            this.PendingPaymentInfos = pendingpaymentinfos;
        }

        public override Int32 GetHashCode()
        {
            return ((this.PendingPaymentInfos == null) ? 0 : this.PendingPaymentInfos.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as PendingPaymentsResponse);
        }

        public Boolean Equals(PendingPaymentsResponse other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.PendingPaymentInfos, other.PendingPaymentInfos);
        }

        public override String ToString()
        {
            return "PendingPaymentsResponse, PendingPaymentInfos: " + this.PendingPaymentInfos;
        }
    };

    /// <summary>
    /// Класс StartEventLevelRequest: IRequest<BattleRoomResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class StartEventLevelRequest : IRequest<BattleRoomResponse>, global::System.IEquatable<StartEventLevelRequest>
    {
        public string EventLevelId { get; set; }
        public List<int> PlaycardItemIds { get; set; }
        public int CarItemId { get; set; }

        public StartEventLevelRequest()
        {
        }
        public StartEventLevelRequest(string eventlevelid, List<int> playcarditemids, int caritemid)
        {
            this.EventLevelId = eventlevelid;
            this.PlaycardItemIds = playcarditemids;
            this.CarItemId = caritemid;
        }

        public override Int32 GetHashCode()
        {
            return ((this.EventLevelId == null) ? 0 : this.EventLevelId.GetHashCode()) + ((this.PlaycardItemIds == null) ? 0 : this.PlaycardItemIds.GetHashCode()) + ((this.CarItemId == 0) ? 0 : this.CarItemId.GetHashCode());
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as StartEventLevelRequest);
        }

        public Boolean Equals(StartEventLevelRequest other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.EventLevelId, other.EventLevelId) && Object.Equals(this.PlaycardItemIds, other.PlaycardItemIds) && Object.Equals(this.CarItemId, other.CarItemId);
        }

        public override String ToString()
        {
            return "StartEventLevelRequest, EventLevelId: " + this.EventLevelId + ", PlaycardItemIds: " + this.PlaycardItemIds + ", CarItemId: " + this.CarItemId;
        }
    };
}

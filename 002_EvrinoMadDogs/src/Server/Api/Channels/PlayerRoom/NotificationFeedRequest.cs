/*
 * Defines a MediatR request for a player's notification feed, with an optional time window and
 * count limit, and the response type its handler returns, holding a list of notification messages.
 * Both classes give value equality, a hash and a text form. The request compares nullable values,
 * while the response works only on its list reference.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom
{
    /// <summary>
    /// Providing player with notification feed request
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed partial class NotificationFeedRequest : global::MediatR.IRequest<global::Evrino.MadDogs.Server.Api.Channels.PlayerRoom.NotificationFeedResponse>, global::System.IEquatable<NotificationFeedRequest>
    {

        /// <summary>
        /// Get player notifications timed from
        /// </summary>
        public global::System.DateTime? FromTime { get; set; }

        /// <summary>
        /// Get player notifications timed to
        /// </summary>
        public global::System.DateTime? ToTime { get; set; }

        /// <summary>
        /// Limit the number of fetched notifications
        /// </summary>
        public int? LimitCount { get; set; }

        /// <summary>
        /// Each nullable that has no value adds 0, and a set one hashes like its underlying value.
        /// For LimitCount 20 with both times unset, the hash is 0 + 0 + 20 = 20.
        /// </summary>
        public override int GetHashCode()
        {
            return 
                (FromTime == null ? 0 : FromTime.GetHashCode()) +
                (ToTime == null ? 0 : ToTime.GetHashCode()) +
                (LimitCount == null ? 0 : LimitCount.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return Equals(value as NotificationFeedRequest);
        }

        public bool Equals(NotificationFeedRequest other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            // Two unset values are equal, and an unset value never equals a set one.
            return
                object.Equals(this.FromTime, other.FromTime) &&
                object.Equals(this.ToTime, other.ToTime) &&
                object.Equals(this.LimitCount, other.LimitCount);
        }

        public override string ToString()
        {
            // Unset values print as empty text after their labels.
            return
                "NotificationFeedRequest" + ", " +
                "FromTime: " + FromTime + ", " +
                "ToTime: " + ToTime + ", " +
                "LimitCount: " + LimitCount;
        }

        public NotificationFeedRequest()
        {
        }

        /// <summary>
        /// Stores the values as given, with no check that fromtime precedes totime or that
        /// limitcount is positive.
        /// </summary>
        public NotificationFeedRequest(global::System.DateTime? fromtime, global::System.DateTime? totime, int? limitcount)
        {
            this.FromTime = fromtime;
            this.ToTime = totime;
            this.LimitCount = limitcount;
        }
    }

    /// <summary>
    /// Provides player with notification messages
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed partial class NotificationFeedResponse : global::System.IEquatable<NotificationFeedResponse>, global::Evrino.MadDogs.Server.Api.IResponse
    {

        /// <summary>
        /// Notification messages
        /// </summary>
        public global::System.Collections.Generic.List<global::Evrino.MadDogs.Server.Api.Rest.NotificationMessageInfo> Messages { get; set; }

        public override int GetHashCode()
        {
            // Hashes the list reference, not the messages inside it.
            return Messages == null ? 0 : Messages.GetHashCode();
        }

        public override bool Equals(object value)
        {
            return Equals(value as NotificationFeedResponse);
        }

        public bool Equals(NotificationFeedResponse other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            // Two responses are equal only when they share the same list instance or both lists
            // are null.
            return
                object.Equals(this.Messages, other.Messages);
        }

        public override string ToString()
        {
            // Messages prints as the list's type name, not its contents.
            return
                "NotificationFeedResponse" + ", " +
                "Messages: " + Messages;
        }

        public NotificationFeedResponse()
        {
        }

        /// <summary>
        /// Keeps the caller's list instance, so later changes the caller makes to that list appear
        /// in this response.
        /// </summary>
        public NotificationFeedResponse(global::System.Collections.Generic.List<global::Evrino.MadDogs.Server.Api.Rest.NotificationMessageInfo> messages)
        {
            this.Messages = messages;
        }
    }

}

#endregion
#pragma warning restore 1591, 0612, 3021

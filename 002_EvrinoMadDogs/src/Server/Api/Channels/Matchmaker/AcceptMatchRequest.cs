/*
 * Carries a player's answer to a mission match offer, together with the chosen playcard ids and
 * car id, as a MediatR request whose handler replies with a SuccessResponse. Equality, hashing and
 * text form are built member by member from the three properties.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
    /// <summary>
    /// Accept or decline mission match request
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed partial class AcceptMatchRequest : global::MediatR.IRequest<global::Evrino.MadDogs.Server.Api.SuccessResponse>, global::System.IEquatable<AcceptMatchRequest>
    {

        /// <summary>
        /// Is player accepted the mission match
        /// </summary>
        public bool IsAccepted { get; set; }

        /// <summary>
        /// User collection of playcards used for mission
        /// </summary>
        public global::System.Collections.Generic.List<int> PlaycardIds { get; set; }

        /// <summary>
        /// User's car used for mission
        /// </summary>
        public int CarId { get; set; }

        /// <summary>
        /// Sums the member hashes, and members at their default add 0. For IsAccepted true,
        /// PlaycardIds null and CarId 5 this gives 1 + 0 + 5 = 6, because a true bool hashes to 1
        /// and an int hashes to itself.
        /// </summary>
        public override int GetHashCode()
        {
            return 
                (IsAccepted == false ? 0 : IsAccepted.GetHashCode()) +
                (PlaycardIds == null ? 0 : PlaycardIds.GetHashCode()) +
                (CarId == 0 ? 0 : CarId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return Equals(value as AcceptMatchRequest);
        }

        public bool Equals(AcceptMatchRequest other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            // PlaycardIds is compared by list reference, so two requests holding separate lists
            // with the same ids are not equal. This agrees with the reference-based list hash
            // above.
            return
                object.Equals(this.IsAccepted, other.IsAccepted) &&
                object.Equals(this.PlaycardIds, other.PlaycardIds) &&
                object.Equals(this.CarId, other.CarId);
        }

        public override string ToString()
        {
            // PlaycardIds prints as the list's type name, not as its ids.
            return
                "AcceptMatchRequest" + ", " +
                "IsAccepted: " + IsAccepted + ", " +
                "PlaycardIds: " + PlaycardIds + ", " +
                "CarId: " + CarId;
        }

        public AcceptMatchRequest()
        {
        }

        /// <summary>
        /// Keeps the caller's list instance, so later edits to that list show up in this request.
        /// </summary>
        public AcceptMatchRequest(bool isaccepted, global::System.Collections.Generic.List<int> playcardids, int carid)
        {
            this.IsAccepted = isaccepted;
            this.PlaycardIds = playcardids;
            this.CarId = carid;
        }
    }

}

#endregion
#pragma warning restore 1591, 0612, 3021

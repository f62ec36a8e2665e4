/*
 * Wraps an ordered list of game world update requests into a single MediatR request whose handler
 * replies with a SuccessResponse. Equality, hash and text form all work on the list reference.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom
{
    /// <summary>
    /// Provides player with base game world revision update actions
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed partial class BatchGameWorldUpdatesRequest : global::MediatR.IRequest<global::Evrino.MadDogs.Server.Api.SuccessResponse>, global::System.IEquatable<BatchGameWorldUpdatesRequest>
    {

        /// <summary>
        /// A sequence of the game world update requests
        /// </summary>
        public global::System.Collections.Generic.List<global::Evrino.MadDogs.Server.Api.Channels.PlayerRoom.GameWorldUpdateRequest> Updates { get; set; }

        public override int GetHashCode()
        {
            // Hashes the list reference rather than its elements, so a null list hashes to 0.
            return Updates == null ? 0 : Updates.GetHashCode();
        }

        public override bool Equals(object value)
        {
            return Equals(value as BatchGameWorldUpdatesRequest);
        }

        public bool Equals(BatchGameWorldUpdatesRequest other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            // Compares list references, so the value equality of each GameWorldUpdateRequest
            // inside is never consulted here.
            return
                object.Equals(this.Updates, other.Updates);
        }

        public override string ToString()
        {
            // Updates prints as the list's type name, not its entries.
            return
                "BatchGameWorldUpdatesRequest" + ", " +
                "Updates: " + Updates;
        }

        public BatchGameWorldUpdatesRequest()
        {
        }

        public BatchGameWorldUpdatesRequest(global::System.Collections.Generic.List<global::Evrino.MadDogs.Server.Api.Channels.PlayerRoom.GameWorldUpdateRequest> updates)
        {
            this.Updates = updates;
        }
    }

}

#endregion
#pragma warning restore 1591, 0612, 3021

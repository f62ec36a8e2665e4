/*
 * Describes one user command to apply to the game world, with the revision it starts from, the
 * revision it produces and the game time point, as a MediatR request answered by a
 * SuccessResponse. Command is typed as object, so its equality, hash and text all come from
 * whatever runtime type it holds.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom
{
    /// <summary>
    /// Provides player with base game world revision update actions
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed partial class GameWorldUpdateRequest : global::MediatR.IRequest<global::Evrino.MadDogs.Server.Api.SuccessResponse>, global::System.IEquatable<GameWorldUpdateRequest>
    {

        /// <summary>
        /// Base revision of the game world user commands
        /// </summary>
        public string FromRevision { get; set; }

        /// <summary>
        /// Revision of the game world user commands applied
        /// </summary>
        public string ToRevision { get; set; }

        /// <summary>
        /// A time point for game world events
        /// </summary>
        public global::System.TimeSpan GameTime { get; set; }

        /// <summary>
        /// User action to be executed on the game world
        /// </summary>
        public object Command { get; set; }

        public override int GetHashCode()
        {
            // The parts are summed; null strings, a zero GameTime and a null Command each add 0.
            // Command's contribution comes from its runtime type's GetHashCode.
            return 
                (FromRevision == null ? 0 : FromRevision.GetHashCode()) +
                (ToRevision == null ? 0 : ToRevision.GetHashCode()) +
                (GameTime == default(global::System.TimeSpan) ? 0 : GameTime.GetHashCode()) +
                (Command == null ? 0 : Command.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return Equals(value as GameWorldUpdateRequest);
        }

        public bool Equals(GameWorldUpdateRequest other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            // object.Equals on Command calls the runtime type's own Equals, so command types
            // without an override compare by reference.
            return
                object.Equals(this.FromRevision, other.FromRevision) &&
                object.Equals(this.ToRevision, other.ToRevision) &&
                object.Equals(this.GameTime, other.GameTime) &&
                object.Equals(this.Command, other.Command);
        }

        public override string ToString()
        {
            // Null revisions and a null Command print as empty text, and Command otherwise prints
            // through its own ToString.
            return
                "GameWorldUpdateRequest" + ", " +
                "FromRevision: " + FromRevision + ", " +
                "ToRevision: " + ToRevision + ", " +
                "GameTime: " + GameTime + ", " +
                "Command: " + Command;
        }

        public GameWorldUpdateRequest()
        {
        }

        /// <summary>
        /// Stores the values as given, with no check that the two revisions differ or that command
        /// is non-null.
        /// </summary>
        public GameWorldUpdateRequest(string fromrevision, string torevision, global::System.TimeSpan gametime, object command)
        {
            this.FromRevision = fromrevision;
            this.ToRevision = torevision;
            this.GameTime = gametime;
            this.Command = command;
        }
    }

}

#endregion
#pragma warning restore 1591, 0612, 3021

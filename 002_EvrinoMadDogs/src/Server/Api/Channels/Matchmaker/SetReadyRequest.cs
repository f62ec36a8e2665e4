using MediatR;
namespace Evrino.MadDogs.Server.Api.Channels.Matchmaker
{
    using System;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Класс SetReadyRequest: IRequest<SuccessResponse>
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class SetReadyRequest : IRequest<SuccessResponse>, global::System.IEquatable<SetReadyRequest>
    {
        public bool IsReady { get; set; }

        public SetReadyRequest()
        {
        }
        public SetReadyRequest(bool isready)
        {
            this.IsReady = isready;
        }

        public override Int32 GetHashCode()
        {
            return (this.IsReady == false) ? 0 : this.IsReady.GetHashCode();
        }

        public override Boolean Equals(Object value)
        {
            return this.Equals(value as SetReadyRequest);
        }

        public Boolean Equals(SetReadyRequest other)
        {
            if (other == (Object)null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.IsReady, other.IsReady);
        }

        public override String ToString()
        {
            return "SetReadyRequest, IsReady: " + this.IsReady;
        }
    };
}

namespace Evrino.MadDogs.Server.Api.Clustering
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ServerModeResponse : IResponse, System.IEquatable<ServerModeResponse>
    {
        public ServerMode Mode {get;set;}
        public ServerModeResponse() { }
        public ServerModeResponse(ServerMode mode)
        {
            Mode = mode;
        }

        public override int GetHashCode()
        {
            return (Mode == default(ServerMode) ? 0 : Mode.GetHashCode());
        }
        public override bool Equals(object value)
        {
            return Equals(value as ServerModeResponse);
        }
        public bool Equals(ServerModeResponse other)
        {
            if (other == null) return false;
            else if (object.ReferenceEquals(this, other)) return true;
            else return object.Equals(Mode, other.Mode);
        }

        public override string ToString()
        {
            return "ServerModeResponse, Mode: " + Mode.ToString();
        }
    }
}

namespace Evrino.MadDogs.Server.Api.Channels
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class JoinRoomResponse : IResponse, System.IEquatable<JoinRoomResponse>
    {
        public RoomJoinResult Result {get;set;}
        public JoinRoomResponse() { }
        public JoinRoomResponse(RoomJoinResult result)
        {
            Result = result;
        }

        public override int GetHashCode()
        {
            return (Result == default(RoomJoinResult) ? 0 : Result.GetHashCode());
        }
        public override bool Equals(object value)
        {
            return Equals(value as JoinRoomResponse);
        }
        public bool Equals(JoinRoomResponse other)
        {
            if (other == null) return false;
            else if (object.ReferenceEquals(this, other)) return true;
            else return object.Equals(Result, other.Result);
        }

        public override string ToString()
        {
            return "JoinRoomResponse, Result: " + Result.ToString();
        }
    }
}

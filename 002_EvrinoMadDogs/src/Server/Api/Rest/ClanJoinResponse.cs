using Evrino.MadDogs.Server.Api.Channels.ClanRoom;
using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Rest
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanJoinResponse : IResponse, IEquatable<ClanJoinResponse>
    {

        public ClanJoinResult JoinResult
        { get; set; }

        public ClanJoinResponse() { }

        public ClanJoinResponse(ClanJoinResult joinresult)
        {
            JoinResult = joinresult;
        }

        public override int GetHashCode()
        { return ((JoinResult == ClanJoinResult.Success ? 0 : JoinResult.GetHashCode())); }

        public override bool Equals(object value) { return Equals(value as ClanJoinResponse); }

        public bool Equals(ClanJoinResponse other)
        {
            if (other == null) return false;
            if (this == other) return true;
            if (!object.Equals(JoinResult, other.JoinResult)) return false;
            return true;
        }

        public override string ToString()
        {
            return "ClanJoinResponse, JoinResult: " + JoinResult.ToString();
        }

    }
}

using Evrino.MadDogs.Server.Api.Channels.ClanRoom;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Evrino.MadDogs.Server.Api.Rest
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClansResponse : IResponse, IEquatable<ClansResponse>
    {

        public List<ClanInfo> Clans
        { get; set; }

        public ClansResponse() { }

        public ClansResponse(List<ClanInfo> clans)
        {
            Clans = clans;
        }

        public override int GetHashCode()
        { return (Clans == null ? 0 : Clans.GetHashCode()); }

        public override bool Equals(object value) { return Equals(value as ClansResponse); }

        public bool Equals(ClansResponse other)
        {
            if (other == null) return false;
            if (this == other) return true;
            if (!object.Equals(Clans, other.Clans)) return false;
            return true;
        }

        public override string ToString()
        {
            return "ClansResponse, Clans: " + Clans?.ToString();
        }

    }
}

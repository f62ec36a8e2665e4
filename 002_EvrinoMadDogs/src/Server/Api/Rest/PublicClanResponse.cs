using Evrino.MadDogs.Server.Api.Channels.ClanRoom;
using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Rest
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PublicClanResponse : IResponse, IEquatable<PublicClanResponse>
    {

        public ClanInfo Clan
        { get; set; }

        public PublicClanResponse() { }

        public PublicClanResponse(ClanInfo clan)
        {
            Clan = clan;
        }

        public override int GetHashCode()
        { return (Clan == null ? 0 : Clan.GetHashCode()); }

        public override bool Equals(object value) { return Equals(value as PublicClanResponse); }

        public bool Equals(PublicClanResponse other)
        {
            if (other == null) return false;
            if (this == other) return true;
            if (!object.Equals(Clan, other.Clan)) return false;
            return true;
        }

        public override string ToString()
        {
            return "PublicClanResponse, Clan: " + Clan?.ToString();
        }

    }
}

using Evrino.MadDogs.Server.Api.Channels.ClanRoom;
using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Rest
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ClanCreateResponse : IResponse, IEquatable<ClanCreateResponse>
    {

        public ClanCreationResult CreationResult
        { get; set; }

        public ClanCreateResponse() { }

        public ClanCreateResponse(ClanCreationResult creationresult)
        {
            CreationResult = creationresult;
        }

        public override int GetHashCode()
        { return ((CreationResult == ClanCreationResult.Success ? 0 : CreationResult.GetHashCode())); }

        public override bool Equals(object value) { return Equals(value as ClanCreateResponse); }

        public bool Equals(ClanCreateResponse other)
        {
            if (other == null) return false;
            if (this == other) return true;
            if (!object.Equals(CreationResult, other.CreationResult)) return false;
            return true;
        }

        public override string ToString()
        {
            return "ClanCreateResponse, CreationResult: " + CreationResult.ToString();
        }

    }
}

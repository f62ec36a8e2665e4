using Evrino.MadDogs.Server.Api.Channels.ClanRoom;
using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class ProfileResponse: IResponse, IEquatable<ProfileResponse>
{

public ProfileInfo Profile
{ get; set; }

public ClanInfo Clan
{ get; set; }

public ProfileResponse(){}

public ProfileResponse(ProfileInfo profile, ClanInfo clan)
{
Profile = profile;
Clan = clan;
}

public override int GetHashCode()
{ return (Profile == null? 0 : Profile.GetHashCode()) + (Clan == null? 0 : Clan.GetHashCode()); }

public override bool Equals(object value) { return Equals(value as ProfileResponse); }

public bool Equals(ProfileResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(Profile, other.Profile)) return false;
    if (!object.Equals(Clan, other.Clan)) return false;
    return true;
}

public override string ToString() {
    return "ProfileResponse, Profile: " + Profile?.ToString() + ", Clan: " + Clan?.ToString();
}

}
}

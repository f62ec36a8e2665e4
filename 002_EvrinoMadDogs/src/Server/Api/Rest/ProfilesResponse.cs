using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class ProfilesResponse: IResponse, IEquatable<ProfilesResponse>
{

public List<ProfileInfo> Profiles
{ get; set; }

public long Total
{ get; set; }

public ProfilesResponse(){}

public ProfilesResponse(List<ProfileInfo> profiles, long total)
{
Profiles = profiles;
Total = total;
}

public override int GetHashCode()
{ return (Profiles == null? 0 : Profiles.GetHashCode()) + (Total == 0? 0 : Total.GetHashCode()); }

public override bool Equals(object value) { return Equals(value as ProfilesResponse); }

public bool Equals(ProfilesResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(Profiles, other.Profiles)) return false;
    if (!object.Equals(Total, other.Total)) return false;
    return true;
}

public override string ToString() {
    return "ProfilesResponse, Profiles: " + Profiles?.ToString() + ", Total: " + Total.ToString();
}

}
}

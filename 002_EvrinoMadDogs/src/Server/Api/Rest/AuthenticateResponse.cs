using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class AuthenticateResponse: IResponse, IEquatable<AuthenticateResponse>
{

public string AuthToken
{ get; set; }

public string AccountId
{ get; set; }

public TimeSpan ExpirationTime
{ get; set; }

public AuthenticateResponse(){}

public AuthenticateResponse(string authtoken, string accountid, TimeSpan expirationtime)
{
AuthToken = authtoken;
AccountId = accountid;
ExpirationTime = expirationtime;
}

public override int GetHashCode()
{ return ((AuthToken == null? 0 : AuthToken.GetHashCode())) + ((AccountId == null? 0 : AccountId.GetHashCode())) + ((ExpirationTime == new TimeSpan()? 0 : ExpirationTime.GetHashCode())); }

public override bool Equals(object value) { return Equals(value as AuthenticateResponse); }

public bool Equals(AuthenticateResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(AuthToken, other.AuthToken)) return false;
    if (!object.Equals(AccountId, other.AccountId)) return false;
    if (!object.Equals(ExpirationTime, other.ExpirationTime)) return false;
    return true;
}

public override string ToString() {
    return "AuthenticateResponse, AuthToken: " + AuthToken + ", AccountId: " + AccountId + ", ExpirationTime: " + ExpirationTime.ToString();
}

}
}

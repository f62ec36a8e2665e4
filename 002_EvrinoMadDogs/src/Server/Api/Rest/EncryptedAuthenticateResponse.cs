using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class EncryptedAuthenticateResponse: IResponse, IEquatable<EncryptedAuthenticateResponse>
{

public string EncryptedAuthToken
{ get; set; }

public string AccountId
{ get; set; }

public TimeSpan ExpirationTime
{ get; set; }

public EncryptedAuthenticateResponse(){}

public EncryptedAuthenticateResponse(string encryptedauthtoken, string accountid, TimeSpan expirationtime)
{
EncryptedAuthToken = encryptedauthtoken;
AccountId = accountid;
ExpirationTime = expirationtime;
}

public override int GetHashCode()
{ return ((EncryptedAuthToken == null? 0 : EncryptedAuthToken.GetHashCode())) + ((AccountId == null? 0 : AccountId.GetHashCode())) + ((ExpirationTime == new TimeSpan()? 0 : ExpirationTime.GetHashCode())); }

public override bool Equals(object value) { return Equals(value as EncryptedAuthenticateResponse); }

public bool Equals(EncryptedAuthenticateResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(EncryptedAuthToken, other.EncryptedAuthToken)) return false;
    if (!object.Equals(AccountId, other.AccountId)) return false;
    if (!object.Equals(ExpirationTime, other.ExpirationTime)) return false;
    return true;
}

public override string ToString() {
    return "EncryptedAuthenticateResponse, EncryptedAuthToken: " + EncryptedAuthToken + ", AccountId: " + AccountId + ", ExpirationTime: " + ExpirationTime.ToString();
}

}
}

using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class AuthTokenValidationResponse: IResponse, IEquatable<AuthTokenValidationResponse>
{

public bool IsValid
{ get; set; }

public string Reason
{ get; set; }

public string AccountId
{ get; set; }

public TimeSpan ExpirationTime
{ get; set; }

public AuthTokenValidationResponse(){}

public AuthTokenValidationResponse(bool isvalid, string reason, string accountid, TimeSpan expirationtime)
{
IsValid = isvalid;
Reason = reason;
AccountId = accountid;
ExpirationTime = expirationtime;
}

public override int GetHashCode()
{ return ((!IsValid? 0 : IsValid.GetHashCode())) + ((Reason == null? 0 : Reason.GetHashCode())) + ((AccountId == null? 0 : AccountId.GetHashCode())) + ((ExpirationTime == new TimeSpan()? 0 : ExpirationTime.GetHashCode())); }

public override bool Equals(object value) { return Equals(value as AuthTokenValidationResponse); }

public bool Equals(AuthTokenValidationResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(IsValid, other.IsValid)) return false;
    if (!object.Equals(Reason, other.Reason)) return false;
    if (!object.Equals(AccountId, other.AccountId)) return false;
    if (!object.Equals(ExpirationTime, other.ExpirationTime)) return false;
    return true;
}

public override string ToString() {
    return "AuthTokenValidationResponse, IsValid: " + IsValid.ToString() + ", Reason: " + Reason + ", AccountId: " + AccountId + ", ExpirationTime: " + ExpirationTime.ToString();
}

}
}

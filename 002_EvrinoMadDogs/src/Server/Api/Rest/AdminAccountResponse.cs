using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class AdminAccountResponse: IResponse, IEquatable<AdminAccountResponse>
{

public AdminAccountInfo Account
{ get; set; }

public AdminAccountResponse(){}

public AdminAccountResponse(AdminAccountInfo account)
{
Account = account;
}

public override int GetHashCode()
{ return Account == null? 0 : Account.GetHashCode(); }

public override bool Equals(object value) { return Equals(value as AdminAccountResponse); }

public bool Equals(AdminAccountResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(Account, other.Account)) return false;
    return true;
}

public override string ToString() {
    return "AdminAccountResponse, Account: " + Account?.ToString();
}

}
}

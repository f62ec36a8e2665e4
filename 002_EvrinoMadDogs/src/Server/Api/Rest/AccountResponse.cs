using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class AccountResponse: IResponse, IEquatable<AccountResponse>
{

public AccountInfo Account
{ get; set; }

public AccountResponse(){}

public AccountResponse(AccountInfo account)
{
Account = account;
}

public override int GetHashCode()
{ return Account == null? 0 : Account.GetHashCode(); }

public override bool Equals(object value) { return Equals(value as AccountResponse); }

public bool Equals(AccountResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(Account, other.Account)) return false;
    return true;
}

public override string ToString() {
    return "AccountResponse, Account: " + Account?.ToString();
}

}
}

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class AccountsResponse: IResponse, IEquatable<AccountsResponse>
{

public List<AccountInfo> Accounts
{ get; set; }

public long Total
{ get; set; }

public AccountsResponse(){}

public AccountsResponse(List<AccountInfo> accounts, long total)
{
Accounts = accounts;
Total = total;
}

public override int GetHashCode()
{ return (Accounts == null? 0 : Accounts.GetHashCode()) + (Total == 0? 0 : Total.GetHashCode()); }

public override bool Equals(object value) { return Equals(value as AccountsResponse); }

public bool Equals(AccountsResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(Accounts, other.Accounts)) return false;
    if (!object.Equals(Total, other.Total)) return false;
    return true;
}

public override string ToString() {
    return "AccountsResponse, Accounts: " + Accounts?.ToString() + ", Total: " + Total.ToString();
}

}
}

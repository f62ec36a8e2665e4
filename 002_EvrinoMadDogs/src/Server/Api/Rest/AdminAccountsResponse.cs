using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class AdminAccountsResponse: IResponse, IEquatable<AdminAccountsResponse>
{

public List<AdminAccountInfo> Accounts
{ get; set; }

public long Total
{ get; set; }

public AdminAccountsResponse(){}

public AdminAccountsResponse(List<AdminAccountInfo> accounts, long total)
{
Accounts = accounts;
Total = total;
}

public override int GetHashCode()
{ return (Accounts == null? 0 : Accounts.GetHashCode()) + (Total == 0? 0 : Total.GetHashCode()); }

public override bool Equals(object value) { return Equals(value as AdminAccountsResponse); }

public bool Equals(AdminAccountsResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(Accounts, other.Accounts)) return false;
    if (!object.Equals(Total, other.Total)) return false;
    return true;
}

public override string ToString() {
    return "AdminAccountsResponse, Accounts: " + Accounts?.ToString() + ", Total: " + Total.ToString();
}

}
}

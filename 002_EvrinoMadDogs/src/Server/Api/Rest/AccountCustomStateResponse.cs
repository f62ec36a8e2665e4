using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class AccountCustomStateResponse: IResponse, IEquatable<AccountCustomStateResponse>
{

public Dictionary<string, object> CustomState
{ get; set; }

public AccountCustomStateResponse(){}

public AccountCustomStateResponse(Dictionary<string, object> customstate)
{
CustomState = customstate;
}

public override int GetHashCode()
{ return CustomState == null? 0 : CustomState.GetHashCode(); }

public override bool Equals(object value) { return Equals(value as AccountCustomStateResponse); }

public bool Equals(AccountCustomStateResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(CustomState, other.CustomState)) return false;
    return true;
}

public override string ToString() {
    return "AccountCustomStateResponse, CustomState: " + CustomState?.ToString();
}

}
}

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class HistoryResponse: IResponse, IEquatable<HistoryResponse>
{

public List<Dictionary<string, object>> Values
{ get; set; }

public HistoryResponse(){}

public HistoryResponse(List<Dictionary<string, object>> values)
{
Values = values;
}

public override int GetHashCode()
{ return Values == null? 0 : Values.GetHashCode(); }

public override bool Equals(object value) { return Equals(value as HistoryResponse); }

public bool Equals(HistoryResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(Values, other.Values)) return false;
    return true;
}

public override string ToString() {
    return "HistoryResponse, Values: " + Values?.ToString();
}

}
}

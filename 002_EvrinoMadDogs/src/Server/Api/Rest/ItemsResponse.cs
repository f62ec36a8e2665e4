using Evrino.MadDogs.GameParameters;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class ItemsResponse: IResponse, IEquatable<ItemsResponse>
{

public Dictionary<string, ItemTemplate[]> Values
{ get; set; }

public ItemsResponse(){}

public ItemsResponse(Dictionary<string, ItemTemplate[]> values)
{
Values = values;
}

public override int GetHashCode()
{ return Values == null? 0 : Values.GetHashCode(); }

public override bool Equals(object value) { return Equals(value as ItemsResponse); }

public bool Equals(ItemsResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(Values, other.Values)) return false;
    return true;
}

public override string ToString() {
    return "ItemsResponse, Values: " + Values?.ToString();
}

}
}

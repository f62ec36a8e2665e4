using Evrino.MadDogs.Game;
using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class GameWorldResponse: IResponse, IEquatable<GameWorldResponse>
{

public SerializableGameWorld Value
{ get; set; }

public GameWorldResponse(){}

public GameWorldResponse(SerializableGameWorld value)
{
Value = value;
}

public override int GetHashCode()
{ return Value == null? 0 : Value.GetHashCode(); }

public override bool Equals(object value) { return Equals(value as GameWorldResponse); }

public bool Equals(GameWorldResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(Value, other.Value)) return false;
    return true;
}

public override string ToString() {
    return "GameWorldResponse, Value: " + Value?.ToString();
}

}
}

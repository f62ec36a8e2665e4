using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class SuccessResponse: IResponse, IEquatable<SuccessResponse>
{

public bool Success
{ get; set; }

public SuccessResponse(){}

public SuccessResponse(bool success)
{
Success = success;
}

public override int GetHashCode()
{ return !Success? 0 : Success.GetHashCode(); }

public override bool Equals(object value) { return Equals(value as SuccessResponse); }

public bool Equals(SuccessResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(Success, other.Success)) return false;
    return true;
}

public override string ToString() {
    return "SuccessResponse, Success: " + Success.ToString();
}

public static readonly SuccessResponse Successful = new SuccessResponse(true);

public static readonly SuccessResponse Failed = new SuccessResponse(false);

public static implicit operator SuccessResponse(bool result)
{
    return result ? SuccessResponse.Successful : SuccessResponse.Failed;
}

}
}

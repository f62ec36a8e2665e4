using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Rest
{
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class MarketReceiptResponse: IResponse, IEquatable<MarketReceiptResponse>
{

public MarketReceipt Receipt
{ get; set; }

public MarketReceiptResponse(){}

public MarketReceiptResponse(MarketReceipt receipt)
{
Receipt = receipt;
}

public override int GetHashCode()
{ return (Receipt == null? 0 : Receipt.GetHashCode()); }

public override bool Equals(object value) { return Equals(value as MarketReceiptResponse); }

public bool Equals(MarketReceiptResponse other) {
    if (other == null) return false;
    if (this == other) return true;
    if (!object.Equals(Receipt, other.Receipt)) return false;
    return true;
}

public override string ToString() {
    return "MarketReceiptResponse, Receipt: " + Receipt?.ToString();
}

}
}

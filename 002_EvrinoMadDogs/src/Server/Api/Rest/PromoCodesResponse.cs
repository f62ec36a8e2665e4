#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PromoCodesResponse : IResponse, IEquatable<PromoCodesResponse>
	{
		public System.Collections.Generic.List<System.Object> Codes { get; set; }

		public PromoCodesResponse() { }
		public PromoCodesResponse(System.Collections.Generic.List<System.Object> codes)
		{
			this.Codes = codes;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Codes == default(System.Collections.Generic.List<System.Object>) ? 0 : Codes.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as PromoCodesResponse);
		}
		public Boolean Equals(PromoCodesResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Codes, other.Codes);
		}

		public override String ToString()
		{
			return
				"PromoCodesResponse" +
				", Codes: " + this.Codes?.ToString();
		}
	}
}
#pragma warning restore

#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PromoCodeResponse : IResponse, IEquatable<PromoCodeResponse>
	{
		public System.String PromoCode { get; set; }

		public PromoCodeResponse() { }
		public PromoCodeResponse(System.String promocode)
		{
			this.PromoCode = promocode;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(PromoCode == default(System.String) ? 0 : PromoCode.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as PromoCodeResponse);
		}
		public Boolean Equals(PromoCodeResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.PromoCode, other.PromoCode);
		}

		public override String ToString()
		{
			return
				"PromoCodeResponse" +
				", PromoCode: " + this.PromoCode;
		}
	}
}
#pragma warning restore

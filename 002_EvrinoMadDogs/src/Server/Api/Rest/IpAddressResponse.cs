#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class IpAddressResponse : IResponse, System.IEquatable<IpAddressResponse>
	{
		public string Ip { get; set; }
		
		public IpAddressResponse()
		{
		}
		
		public IpAddressResponse(string ip)
		{
			this.Ip = ip;
		}
		
		public override int GetHashCode()
		{
			return (this.Ip == null ? 0 : this.Ip.GetHashCode());
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as IpAddressResponse);
		}
		
		public bool Equals(IpAddressResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Ip, other.Ip)
			;
		}
		
		public override string ToString()
		{
			return "IpAddressResponse"
				+ ", Ip: " + this.Ip
			;
		}
	}
}

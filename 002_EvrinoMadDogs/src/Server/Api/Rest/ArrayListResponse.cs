#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class ArrayListResponse : IResponse, System.IEquatable<ArrayListResponse>
	{
		public string[] Values { get; set; }
		
		public ArrayListResponse()
		{
		}
		
		public ArrayListResponse(string[] values)
		{
			this.Values = values;
		}
		
		public override int GetHashCode()
		{
			return (this.Values == null ? 0 : this.Values.GetHashCode());
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as ArrayListResponse);
		}
		
		public bool Equals(ArrayListResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Values, other.Values);
		}
		
		public override string ToString()
		{
			return "ArrayListResponse"
				+ ", Values: " + (this.Values != null ? string.Join(", ", System.Array.ConvertAll(this.Values, (v) => System.Convert.ToString(v))) : "<null>")
			;
		}
	}
}

using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class SuccessResponse : IEquatable<SuccessResponse>, IResponse
	{
		public SuccessResponse()
		{
		}
		public SuccessResponse(Boolean success)
		{
			this.Success = success;
		}
		public Boolean Success
		{
			get;
			set;
		}
		public override Int32 GetHashCode()
		{
			return Success == false ? 0 : Success.GetHashCode();
		}
		public override Boolean Equals(Object value)
		{
			return Equals(value as SuccessResponse);
		}
		public Boolean Equals(SuccessResponse other)
		{
			if (other == null)
				return false;
			if ((Object)this == (Object)other)
				return true;
			return Object.Equals(this.Success, other.Success);
		}
		public override String ToString()
		{
			return "SuccessResponse, Success: " + Success;
		}
		public static implicit operator SuccessResponse(Boolean result)
		{
			return new SuccessResponse(result);
		}
	}
}

using System;
using System.CodeDom.Compiler;
using MediatR;
namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class SaveRequest : IEquatable<SaveRequest>, IRequest
	{
		public SaveRequest()
		{
		}
		public SaveRequest(Int32 unused)
		{
			this.Unused = unused;
		}
		public Int32 Unused
		{
			get;
			set;
		}
		public override Int32 GetHashCode()
		{
			return Unused == 0 ? 0 : Unused.GetHashCode();
		}
		public override Boolean Equals(Object value)
		{
			return Equals(value as SaveRequest);
		}
		public Boolean Equals(SaveRequest other)
		{
			if (other == null)
				return false;
			if ((Object)this == (Object)other)
				return true;
			return Object.Equals(this.Unused, other.Unused);
		}
		public override String ToString()
		{
			return "SaveRequest, Unused: " + Unused;
		}
	}
}

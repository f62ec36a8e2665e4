#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class WebApiResponse : IResponse, IEquatable<WebApiResponse>
	{
		public System.Object Content { get; set; }

		public WebApiResponse() { }
		public WebApiResponse(System.Object content)
		{
			this.Content = content;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Content == default(System.Object) ? 0 : Content.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as WebApiResponse);
		}
		public Boolean Equals(WebApiResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Content, other.Content);
		}

		public override String ToString()
		{
			return
				"WebApiResponse" +
				", Content: " + this.Content?.ToString();
		}
	}
}
#pragma warning restore

#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Dynamic;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class WebApiRequest : IRequest<WebApiResponse>, IEquatable<WebApiRequest>
	{
		public System.String Method { get; set; }
		public System.String Action { get; set; }
		public System.Collections.Generic.Dictionary<System.String,System.Object> Parameters { get; set; }
		public System.Object Content { get; set; }
		public System.String ContentType { get; set; }

		public WebApiRequest() { }
		public WebApiRequest(System.String method, System.String action, System.Collections.Generic.Dictionary<System.String,System.Object> parameters, System.Object content, System.String contenttype)
		{
			this.Method = method;
			this.Action = action;
			this.Parameters = parameters;
			this.Content = content;
			this.ContentType = contenttype;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Method == default(System.String) ? 0 : Method.GetHashCode()) +
				(Action == default(System.String) ? 0 : Action.GetHashCode()) +
				(Parameters == default(System.Collections.Generic.Dictionary<System.String,System.Object>) ? 0 : Parameters.GetHashCode()) +
				(Content == default(System.Object) ? 0 : Content.GetHashCode()) +
				(ContentType == default(System.String) ? 0 : ContentType.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as WebApiRequest);
		}
		public Boolean Equals(WebApiRequest other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Method, other.Method) &&
				Object.Equals(this.Action, other.Action) &&
				Object.Equals(this.Parameters, other.Parameters) &&
				Object.Equals(this.Content, other.Content) &&
				Object.Equals(this.ContentType, other.ContentType);
		}

		public override String ToString()
		{
			return
				"WebApiRequest" +
				", Method: " + this.Method +
				", Action: " + this.Action +
				", Parameters: " + this.Parameters?.ToString() +
				", Content: " + this.Content?.ToString() +
				", ContentType: " + this.ContentType;
		}
	}
}
#pragma warning restore

/*
 * Carries an error message back as an API response, serialized by data contract with the message
 * under the JSON key "m". Two constants hold the generic and the cancellation texts.
 */
using System.Security;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels
{
	#pragma warning disable 1591

	[DataContract]
	public sealed class ErrorResponse : global::Evrino.MadDogs.Server.Api.IResponse
	{
		public const global::System.String GENERIC_ERROR_MESSAGE = "An error occurred while executing request.";
		public const global::System.String CANCELED_ERROR_MESSAGE = "Operation has been canceled.";
		[DataMember(Name = "m")]
		public global::System.String Message
		{ 
			get;
			set;
		}

		/// <summary>
		/// Data contract deserialization does not run constructors, so this generic default applies
		/// only to instances created in code.
		/// </summary>
		public ErrorResponse() { this.Message = GENERIC_ERROR_MESSAGE; }
		public ErrorResponse(global::System.String message)
		{
			Message = message;
		}
		public override string ToString()
		{
			return Message;
		}
	}
#pragma warning restore 1591
}

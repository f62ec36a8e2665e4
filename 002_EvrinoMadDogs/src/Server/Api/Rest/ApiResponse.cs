namespace Evrino.MadDogs.Server.Api.Rest
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// The response for RESTful API. It contains the error message if happened.
	/// The message can be null if there are no error and the result is expected.
	/// </summary>
	/// <typeparam name="ResponseT">The type of result on succeed.</typeparam>
	[DataContract]
	public sealed class ApiResponse<ResponseT> : ApiResponse, IResponse
		where ResponseT : IResponse
	{
		/// <summary>
		/// Gets or sets the message.
		/// </summary>
		/// <value>The message.</value>
		[DataMember (Name = "Message")]
		public string Message { get; set; }

		/// <summary>
		/// Gets or sets the result.
		/// </summary>
		/// <value>The result.</value>
		[DataMember (Name = "Result")]
		public ResponseT Result { get; set; }

		/// <inheritdoc />
		public override IResponse ToChannelResponse ( )
		{
			// A non-empty Message wins even when Result is also set. A null or empty Message
			// returns Result as is, which may be null.
			if ( !string.IsNullOrEmpty ( Message ) )
				return new Channels.ErrorResponse ( Message );
			else
				return Result;
		}

		/// <inheritdoc />
		public override string ToString ( )
		{
			// Any non-null Message is printed here, even an empty one, whereas the check above
			// treats an empty Message as success. Convert.ToString turns a null Result into an
			// empty string.
			return Message ?? Convert.ToString ( Result );
		}
	}

	/// <summary>
	/// The base response for RESTful API.
	/// </summary>
	public abstract class ApiResponse
	{
		/// <summary>
		/// Creates standard JSON response by specified type of response result and optional error message.
		/// </summary>
		/// <returns>The response.</returns>
		/// <param name="response">The response result.</param>
		/// <param name="errorMessage">The error message.</param>
		/// <typeparam name="ResponseT">The type of response result.</typeparam>
		public static ApiResponse<ResponseT> Create<ResponseT> ( ResponseT response, string errorMessage = null ) where ResponseT : IResponse
		{
			// No validation is done here. Passing any non-empty errorMessage makes the channel
			// response an error regardless of the result.
			return new ApiResponse<ResponseT> { Result = response, Message = errorMessage };
		}

		/// <summary>
		/// Creates response with error message and RequestFailed flag by specified message.
		/// </summary>
		/// <returns>The error response.</returns>
		/// <param name="errorMessage">The error message.</param>
		public static ApiResponse<SuccessResponse> CreateErrorResponse ( string errorMessage )
		{
			// Only null is rejected. An empty message passes, and the channel response then
			// becomes SuccessResponse.Failed instead of an error response.
			if ( errorMessage == null )
				throw new ArgumentNullException ( nameof ( errorMessage ) );

			// Result is set to Failed as well, so a reader of Result alone still sees the failure.
			return new ApiResponse<SuccessResponse> {
				Result = SuccessResponse.Failed,
				Message = errorMessage
			};
		}

		/// <summary>
		/// Transforms response of the server to response of the game client's channel.
		/// </summary>
		/// <returns>The resulting response.</returns>
		public abstract IResponse ToChannelResponse ( );
	}
}

/*
 * Checks how the server API turns handler results into channel replies. ApiResponse passes a plain
 * result through and wraps a message in an ErrorResponse. Converting a bool to SuccessResponse
 * reuses the cached instances, and MessageEnvelope.CreateResponse answers only requests. The last
 * test sends a MediatR request through a Mediator whose service provider is the nested handler
 * itself, so no other services are involved.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evrino.MadDogs.Server.Api;
using Evrino.MadDogs.Server.Api.Channels;
using Evrino.MadDogs.Server.Api.Channels.Matchmaker;
using Evrino.MadDogs.Server.Api.Rest;
using MediatR;
using Xunit;

namespace Evrino.MadDogs.Tests.Server
{
    public class ServerApiResponseTests
    {
        [Fact]
        public void ToChannelResponse_GivesErrorResponseForMessage_ElseResult()
        {
            var result = new SuccessResponse(true);
            // With no message, ToChannelResponse hands back the very result object, not a copy.
            Assert.Same(result, ApiResponse.Create(result).ToChannelResponse());

            // A message takes the place of the result: the reply becomes an ErrorResponse carrying
            // that text.
            var error = Assert.IsType<ErrorResponse>(ApiResponse.Create(result, "Denied").ToChannelResponse());
            Assert.Equal("Denied", error.Message);
        }

        [Fact]
        public void CreateErrorResponse_EmptyMessageGivesFailed_NullThrows()
        {
            // An empty message maps to the cached Failed instance, while a null message throws
            // ArgumentNullException.
            Assert.Same(SuccessResponse.Failed, ApiResponse.CreateErrorResponse("").ToChannelResponse());
            Assert.Throws<ArgumentNullException>(() => ApiResponse.CreateErrorResponse(null));
        }

        [Fact]
        public void SuccessResponse_FromBool_IsTheCachedInstance()
        {
            // The implicit conversion from bool must return the shared Successful and Failed
            // objects rather than new ones.
            SuccessResponse success = true, failure = false;
            Assert.Same(SuccessResponse.Successful, success);
            Assert.Same(SuccessResponse.Failed, failure);
        }

        [Fact]
        public void CreateResponse_AnswersOnlyRequests()
        {
            // The request's Number 7 must come back as the reply's ResponseToNumber, so the sender
            // can pair the two.
            var request = new MessageEnvelope { Number = 7, Destination = "PlayerRoom", Type = MessageType.Request };
            var response = request.CreateResponse(SuccessResponse.Successful);
            Assert.Equal(MessageType.Response, response.Type);
            Assert.Equal(7, response.ResponseToNumber);
            Assert.Same(SuccessResponse.Successful, response.Content);

            Assert.Throws<ArgumentNullException>(() => request.CreateResponse(null));
            // A response cannot itself be answered, so CreateResponse on it throws
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => response.CreateResponse(SuccessResponse.Successful));
        }

        [Fact]
        public async Task RequestSentThroughTheMediator_GivesItsHandlersResponse()
        {
            Task sent = new Mediator(new ChallengeHandler()).Send(new ChallengeRequest("p2", 0, 10));
            await sent;
            // Send was held as a plain Task, so it is cast back to Task<ChallengeResponse> to read
            // the handler's answer.
            Assert.Equal(ChallengeResult.OpponentIsBusy, ((Task<ChallengeResponse>)sent).Result.Result);
        }

        /// <summary>The server's handler of a challenge, and the services the mediator asks for.</summary>
        private sealed class ChallengeHandler : IServiceProvider, IRequestHandler<ChallengeRequest, ChallengeResponse>
        {
            /// <summary>
            /// The handler is returned for its own interface. Any IEnumerable&lt;T&gt; the mediator
            /// asks for gets an empty array of T, so those collections come back empty rather than
            /// null. Every other type gets null.
            /// </summary>
            public object GetService(Type type) => type == typeof(IRequestHandler<ChallengeRequest, ChallengeResponse>) ? this
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>) ? Array.CreateInstance(type.GetGenericArguments()[0], 0) : null;

            /// <summary>
            /// The request is ignored: every challenge is answered OpponentIsBusy.
            /// </summary>
            public Task<ChallengeResponse> Handle(ChallengeRequest request, CancellationToken cancellationToken) =>
                Task.FromResult(new ChallengeResponse(ChallengeResult.OpponentIsBusy));
        }
    }
}

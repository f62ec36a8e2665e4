/*
 * Wraps a channel message with a number, a destination, a message type and a payload for the data
 * contract serializer. CreateResponse builds the reply to a Request envelope by copying its Number
 * into the reply's ResponseToNumber. ErrorResponse is listed as a known type so it can travel in
 * the object-typed Content.
 */
using System;

namespace Evrino.MadDogs.Server.Api.Channels
{
    [System.Runtime.Serialization.DataContractAttribute]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ErrorResponse))]
    public sealed class MessageEnvelope
    {
        /// <summary>
        /// The short Name values are the serialized member names, so changing them changes the wire
        /// format.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "n")]
        public int Number { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "rt")]
        public int ResponseToNumber { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "ds")]
        public string Destination { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "tp")]
        public MessageType Type { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "c")]
        public Object Content { get; set; }

        public MessageEnvelope CreateResponse(Object responseContent)
        {
            if (responseContent == null) throw new ArgumentNullException("responseContent");
            // Responses and other non-Request envelopes cannot be answered, so replies never
            // chain.
            if (Type != MessageType.Request) throw new InvalidOperationException("Response is only available for Request messages.");

            // Number and Destination keep their defaults (0 and null) here, so the reply is tied
            // to the request only through ResponseToNumber.
            return new MessageEnvelope { ResponseToNumber = Number, Content = responseContent, Type = MessageType.Response };
        }

        public override string ToString()
        {
            return String.Format("{0}({1})->{2}, {3}", Type, Number, Destination, Content);
        }
    }
}

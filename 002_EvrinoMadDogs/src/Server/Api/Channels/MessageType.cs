/*
 * Kinds of channel frame, numbered zero to eight, covering request and response, events,
 * connection setup, ping and pong, and close.
 */
namespace Evrino.MadDogs.Server.Api.Channels
{
	public enum MessageType
	{
		Request 		= 0x00000000,
		Response 		= 0x00000001,
		Event			= 0x00000002,
		Connect 		= 0x00000003,
		ConnectResponse = 0x00000004,
		Ready	 		= 0x00000005,
		Ping 			= 0x00000006,
		Pong 			= 0x00000007,
		Close 			= 0x00000008
	}
}

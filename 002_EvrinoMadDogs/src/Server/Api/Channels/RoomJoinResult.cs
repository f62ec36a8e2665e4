/*
 * Outcome of joining a room; an unset value equals zero, which is UnknownError.
 */
namespace Evrino.MadDogs.Server.Api.Channels
{
	public enum RoomJoinResult
	{
		UnknownError 	= 0x00000000,
		Successful		= 0x00000001,
		NotFound 		= 0x00000002,
		NoSlots 		= 0x00000003
	};
}

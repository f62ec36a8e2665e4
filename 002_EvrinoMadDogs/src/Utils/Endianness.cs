/*
 * Choice of byte order; with implicit values, LittleEndian is zero and the default.
 */
namespace Evrino.MadDogs.Utils
{
	public enum Endianness
	{
		LittleEndian,
		BigEndian
	}
}

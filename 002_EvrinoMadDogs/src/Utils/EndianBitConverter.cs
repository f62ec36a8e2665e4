/*
 * Reads and writes 16-, 32- and 64-bit integers in a byte order chosen by a subclass. Each public
 * method fixes the width, and the private helpers check the buffer and index before handing off to
 * the abstract FromBytes or CopyBytesImpl. Values travel as long in both directions, so narrower
 * types are widened on the way in and cut back to their low bits on the way out.
 */
using System;

namespace Evrino.MadDogs.Utils
{
    /// <summary>
    /// Converts base types to and from bytes in a given byte order; the subclasses
    /// LittleEndianBitConverter and BigEndianBitConverter say which.
    /// </summary>
    public abstract class EndianBitConverter
    {
        /// <summary>
        /// One shared instance of each subclass, created once and reused by every caller.
        /// </summary>
        public static LittleEndianBitConverter Little { get; } = new LittleEndianBitConverter();
        public static BigEndianBitConverter Big { get; } = new BigEndianBitConverter();

        public abstract bool IsLittleEndian();
        public abstract Endianness Endianness { get; }

        protected abstract void CopyBytesImpl(long value, int bytes, byte[] buffer, int index);
        protected abstract long FromBytes(byte[] buffer, int startIndex, int bytesToConvert);

        private long CheckedFromBytes(byte[] value, int startIndex, int bytesToConvert)
        {
            if (value == null) throw new ArgumentNullException("value");
            // The span must fit inside the array. For a 6-byte array and a 4-byte read, startIndex
            // 0 to 2 passes and 3 throws. An array shorter than the width makes the bound
            // negative, so every startIndex fails.
            if (startIndex < 0 || startIndex > value.Length - bytesToConvert) throw new ArgumentOutOfRangeException("startIndex");
            return FromBytes(value, startIndex, bytesToConvert);
        }

        private void CopyBytes(long value, int bytes, byte[] buffer, int index)
        {
            if (buffer == null) throw new ArgumentNullException("buffer");
            // For example, writing an int into a 4-byte buffer passes only at index 0.
            if (index < 0 || buffer.Length < index + bytes) throw new ArgumentOutOfRangeException("index");
            CopyBytesImpl(value, bytes, buffer, index);
        }

        private byte[] GetBytes(long value, int bytes)
        {
            byte[] buffer = new byte[bytes];
            CopyBytes(value, bytes, buffer, 0);
            return buffer;
        }

        /// <summary>
        /// The unchecked casts keep the low bits of the long that FromBytes returns and drop the
        /// rest.
        /// </summary>
        public short ToInt16(byte[] value, int startIndex) { return unchecked((short)CheckedFromBytes(value, startIndex, 2)); }
        public int ToInt32(byte[] value, int startIndex) { return unchecked((int)CheckedFromBytes(value, startIndex, 4)); }
        public long ToInt64(byte[] value, int startIndex) { return CheckedFromBytes(value, startIndex, 8); }
        public ushort ToUInt16(byte[] value, int startIndex) { return unchecked((ushort)CheckedFromBytes(value, startIndex, 2)); }
        public uint ToUInt32(byte[] value, int startIndex) { return unchecked((uint)CheckedFromBytes(value, startIndex, 4)); }
        /// <summary>
        /// Reinterprets the bit pattern, so a read whose top bit is set gives a value above
        /// long.MaxValue instead of a negative one.
        /// </summary>
        public ulong ToUInt64(byte[] value, int startIndex) { return unchecked((ulong)CheckedFromBytes(value, startIndex, 8)); }

        /// <summary>
        /// A short or int is sign-extended to long, but only the requested 2 or 4 bytes are
        /// written.
        /// </summary>
        public byte[] GetBytes(short value) { return GetBytes(value, 2); }
        public byte[] GetBytes(int value) { return GetBytes(value, 4); }
        public byte[] GetBytes(long value) { return GetBytes(value, 8); }

        public void CopyBytes(short value, byte[] buffer, int index) { CopyBytes(value, 2, buffer, index); }
        public void CopyBytes(int value, byte[] buffer, int index) { CopyBytes(value, 4, buffer, index); }
        public void CopyBytes(long value, byte[] buffer, int index) { CopyBytes(value, 8, buffer, index); }
    }
}

/*
 * Supplies the big-endian byte-order primitives for EndianBitConverter. It reports its endianness,
 * and it writes or reads the low bytes of a long with the most significant byte first.
 */
namespace Evrino.MadDogs.Utils
{
    /// <summary>
    /// Converter to use with network streams, where the bytes are
    /// presented in the opposite order.
    /// </summary>
    public sealed class BigEndianBitConverter : EndianBitConverter
    {
        #region implemented abstract members of EndianBitConverter
        public sealed override bool IsLittleEndian()
        {
            return false;
        }
        #endregion
        
        #region implemented abstract members of EndianBitConverter
        public sealed override Endianness Endianness
        {
            get
            {
                return Endianness.BigEndian;
            }
        }
        #endregion
        
        #region implemented abstract members of EndianBitConverter
        protected override void CopyBytesImpl(long value, int bytes, byte[] buffer, int index)
        {
            // Slots are filled from the end backwards, so the least significant byte lands at
            // index+bytes-1. For example, 0x0102 with bytes=2 writes 0x01 at index and 0x02 at
            // index+1.
            int endOffset = index + bytes - 1;
            for (int i=0; i < bytes; i++)
            {
                buffer[endOffset-i] = (byte)(value&0xff);
                value >>= 8;
            }
        }
        #endregion

        #region implemented abstract members of EndianBitConverter
        protected override long FromBytes(byte[] buffer, int startIndex, int bytesToConvert)
        {
            long ret = 0;
            for (int i=0; i < bytesToConvert; i++)
            {
                // Each new byte pushes the earlier ones left, so the first byte read ends up most
                // significant. Bytes are zero-extended, so a single 0xFF reads as 255, not -1.
                ret = unchecked((ret << 8) | buffer[startIndex+i]);
            }
            return ret;
        }
        #endregion
    }
}

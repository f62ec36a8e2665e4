/*
 * Supplies the little-endian byte-order primitives for EndianBitConverter, writing and reading the
 * low bytes of a long with the least significant byte first.
 */
namespace Evrino.MadDogs.Utils
{
    /// <summary>
    /// Converter to use with Intel-based computers.
    /// </summary>
    public sealed class LittleEndianBitConverter : EndianBitConverter
    {
        #region implemented abstract members of EndianBitConverter
        public sealed override bool IsLittleEndian()
        {
            return true;
        }
        #endregion
        
        #region implemented abstract members of EndianBitConverter
        public sealed override Endianness Endianness
        {
            get
            {
                return Endianness.LittleEndian;
            }
        }
        #endregion
        
        #region implemented abstract members of EndianBitConverter
        protected override void CopyBytesImpl(long value, int bytes, byte[] buffer, int index)
        {
            // Writes from index upward, lowest byte first. For example, 0x0102 with bytes=2 puts
            // 0x02 at index and 0x01 at index+1.
            for (int i=0; i < bytes; i++)
            {
                buffer[i+index] = (byte)(value & 0xff);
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
                // Reads the range from its last byte backwards, so that last byte becomes most
                // significant. The bytes {0x02, 0x01} give 0x0102, with zero extension as in the
                // big-endian version.
                ret = unchecked((ret << 8) | buffer[startIndex + bytesToConvert - 1 - i]);
            }
            return ret;
        }
        #endregion
    }
}

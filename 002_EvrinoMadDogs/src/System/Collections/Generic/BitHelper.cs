namespace System.Collections.Generic
{
    // A lightweight BitArray replacement to allow extending the backing int[] easily.
    // Also prevents OutOfRangeExceptions from being thrown by ignoring invalid int[] indexes.

    internal class BitHelper
    {
        private int length; // Length in ints of the array.
        private int[] array;

        internal BitHelper( int[] bitArray, int length )
        {
            array = bitArray;
            this.length = length;
        }

        /// <summary>
        /// Positions whose int index falls outside 0..length-1 are ignored rather than throwing.
        /// </summary>
        internal void MarkBit( int bitPosition )
        {
            var bytePosition = bitPosition / 32;
            // The check uses the given length, not array.Length.
            if ( bytePosition < length && bytePosition >= 0 )
            {
                // Bit 37 sets bit 5 of array[1].
                array[ bytePosition ] |= (1 << (bitPosition % 32));
            }
        }

        internal bool IsMarked( int bitPosition )
        {
            int bytePosition = bitPosition / 32;
            return bytePosition < length && bytePosition >= 0 && (array[ bytePosition ] & (1 << (bitPosition % 32))) != 0;
        }

        /// <summary>
        /// Ints needed for n bits, rounded up: 32 gives 1, 33 gives 2, and zero or negative gives
        /// 0.
        /// </summary>
        internal static int ToIntArrayLength( int n ) =>
            n > 0
                ? ((n - 1) / 32 + 1)
                : 0;
    }
}

using System;

namespace Evrino.MadDogs.Utils
{
    public static class StringExtensions
    {
        /// <summary>
        /// The bytes a base64 string encodes (e.g. a map grid, one CellState byte per cell); an
        /// empty string gives no bytes.
        /// </summary>
        public static byte[] ToBuffer(this string value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));

            return Convert.FromBase64String(value);
        }
    }
}

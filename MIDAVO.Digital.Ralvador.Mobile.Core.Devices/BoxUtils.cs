using System;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.Devices
{
    /// <summary>
    /// This class provides an utility to convert hex to byte arrays.
    /// </summary>
    public class BoxUtils
    {
        /// <summary>
        /// This method returns a byte array from the passed hex string.
        /// </summary>
        /// <param name="hex">The hex string.</param>
        /// <returns>A byte array from the passed hex string.</returns>
        public static byte[] HexStringToByteArray(String hex)
        {
            if (string.IsNullOrEmpty(hex))
            {
                throw new ArgumentException("Invalid input string", nameof(hex));
            }

            // Each dash-separated part must be one hex byte, so "0A-FF" gives {0x0A, 0xFF}.
            var arr = hex.Split('-');
            var array = new byte[arr.Length];

            for (int i = 0; i < arr.Length; i++)
            {
                // An empty part from a doubled or trailing dash throws FormatException, and a
                // value above FF throws OverflowException.
                array[i] = Convert.ToByte(arr[i], 16);
            }

            return array;
        }
    }
}

/*
 * Converts between byte arrays and upper-case hexadecimal text, and checks whether a string
 * consists only of hex digits.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace SharedClasses
{
    public static class HexUtils
    {
        private const string HexAlphabet = "0123456789ABCDEF";

        /// <summary>
        /// Surrounding whitespace is ignored. An empty or all-space string fails because the
        /// pattern needs at least one digit, and null throws.
        /// </summary>
        public static bool IsValidHexNumber(string numberString)
        {
            Regex r = new Regex("^[0-9a-fA-F]+$");
            return r.IsMatch(numberString.Trim());
        }

        public static string ByteArrayToHexString(byte[] bytes)
        {
            var sb = new StringBuilder(bytes.Length * 2);
            foreach (var b in bytes)
            {
                // The high nibble comes first: byte 0x3C splits into 3 and 12, which become '3'
                // and 'C'.
                sb.Append(HexAlphabet[b >> 4]);
                sb.Append(HexAlphabet[b & 0xF]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Expects an even-length string of hex digits in either case, two digits per byte. With an
        /// odd length, the last pair reads past the end and throws.
        /// </summary>
        public static byte[] HexStringToByteArray(string hex)
        {
            var bytes = new byte[hex.Length / 2];
            int[] hexValue = new int[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 
                                         0x08, 0x09, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
                                         0x00, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F };

            int j = 0;
            for (int i = 0; i < hex.Length;)
            {
                bytes[j] = (byte)((hexValue[char.ToUpper(hex[i + 0]) - '0'] << 4) |
                    hexValue[char.ToUpper(hex[i + 1]) - '0']);
                i = i + 2;
                ++j;
            }
            return bytes;
        }
    }
}

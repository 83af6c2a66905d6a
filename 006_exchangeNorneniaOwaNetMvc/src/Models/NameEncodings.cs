/*
 * Percent-encodes a string in URL style. ASCII letters, ASCII digits and a fixed set of
 * punctuation pass through unchanged. Every other character is written as its UTF-8 bytes, each in
 * %xx form. The public ToHexString walks the characters and hands each one to NeedToEncode and
 * then to the private per-character overload.
 */
using System;
using System.Text;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class NameEncodings
    {
        public static string ToHexString(string s)
        {
            char[] chars = s.ToCharArray();

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < chars.Length; i++)
            {
                if (NeedToEncode(chars[i]))
                {
                    string encodedString = ToHexString(chars[i]);
                    builder.Append(encodedString);
                }
                else
                {
                    builder.Append(chars[i]);
                }
            }

            return builder.ToString();
        }

        private static bool NeedToEncode(char chr)
        {
            string reservedChars = "$-_.+!*'(),@=&";

            // Any character above 127 is encoded before the IsLetterOrDigit test, so only ASCII
            // letters and digits pass through unchanged.
            if (chr > 127)
                return true;

            if (char.IsLetterOrDigit(chr) || reservedChars.IndexOf(chr) >= 0)
                return false;

            return true;
        }

        private static string ToHexString(char chr)
        {
            UTF8Encoding utf8 = new UTF8Encoding();
            byte[] encodedBytes = utf8.GetBytes(chr.ToString());

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < encodedBytes.Length; i++)
            {
                // Convert.ToString with base 16 gives lowercase hex with no zero padding. For
                // example, a space becomes "%20" and 'é' becomes "%c3%a9", while a byte below 16
                // such as 0x0A becomes "%a".
                builder.AppendFormat("%{0}", Convert.ToString(encodedBytes[i], 16));
            }

            return builder.ToString();
        }
    }
}

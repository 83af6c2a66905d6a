using System;
using System.Web;
using Cryptography;

namespace exchangeNorneniaOwaNet
{
    /// <summary>
    /// Static helpers for re-decoding text, hex encoding and URL-safe wrapping of strings.
    /// </summary>
    public class EncodeUtil
    {
        
        /// <summary>
        /// Converts a Latin1 format string to string in Unicode.
        /// </summary>
        /// <param name="txt">The string to convert.</param>
        /// <returns>Converted string.</returns>
        public static string ChangeLatinToUnicode(string txt)
        {
            // txt must not be null, because each pass below calls IndexOf on it.
            string returnVal = txt;
            // The start and end times only feed the trace message and do not affect the result.
            DateTime start = DateTime.Now;
            // Each pass folds a UTF-8 two-byte sequence that was read as two Latin1 chars back
            // into one char. Prefixes 194–223 are the two-byte lead bytes, so the output covers
            // U+00A0..U+07FF. With 194, only continuation bytes 160–191 are folded, so
            // U+0080..U+009F stay as two chars. Each pass sees the output of the previous ones, so
            // reordering the calls changes which pairs get combined.
            returnVal = ReplaceUniRange(returnVal, 194, 160, 191, 0);
            returnVal = ReplaceUniRange(returnVal, 195, 128, 191, 64);
            returnVal = ReplaceUniRange(returnVal, 196, 128, 191, 128);
            returnVal = ReplaceUniRange(returnVal, 197, 128, 191, 192);
            returnVal = ReplaceUniRange(returnVal, 198, 128, 191, 0);
            returnVal = ReplaceUniRange(returnVal, 199, 128, 191, 64);
            returnVal = ReplaceUniRange(returnVal, 200, 128, 191, 128);
            returnVal = ReplaceUniRange(returnVal, 201, 128, 191, 192);
            returnVal = ReplaceUniRange(returnVal, 202, 128, 191, 0);
            returnVal = ReplaceUniRange(returnVal, 203, 128, 191, 64);
            returnVal = ReplaceUniRange(returnVal, 204, 128, 191, 128);
            returnVal = ReplaceUniRange(returnVal, 205, 128, 191, 192);
            returnVal = ReplaceUniRange(returnVal, 206, 128, 191, 0);
            returnVal = ReplaceUniRange(returnVal, 207, 128, 191, 64);
            returnVal = ReplaceUniRange(returnVal, 208, 128, 191, 128);
            returnVal = ReplaceUniRange(returnVal, 209, 128, 191, 192);
            returnVal = ReplaceUniRange(returnVal, 210, 128, 191, 0);
            returnVal = ReplaceUniRange(returnVal, 211, 128, 191, 64);
            returnVal = ReplaceUniRange(returnVal, 212, 128, 191, 128);
            returnVal = ReplaceUniRange(returnVal, 213, 128, 191, 192);
            returnVal = ReplaceUniRange(returnVal, 214, 128, 191, 0);
            returnVal = ReplaceUniRange(returnVal, 215, 128, 191, 64);
            returnVal = ReplaceUniRange(returnVal, 216, 128, 191, 128);
            returnVal = ReplaceUniRange(returnVal, 217, 128, 191, 192);
            returnVal = ReplaceUniRange(returnVal, 218, 128, 191, 0);
            returnVal = ReplaceUniRange(returnVal, 219, 128, 191, 64);
            returnVal = ReplaceUniRange(returnVal, 220, 128, 191, 128);
            returnVal = ReplaceUniRange(returnVal, 221, 128, 191, 192);
            returnVal = ReplaceUniRange(returnVal, 222, 128, 191, 0);
            returnVal = ReplaceUniRange(returnVal, 223, 128, 191, 64);
            DateTime end = DateTime.Now;
            TraceWriter.Info(typeof(EncodeUtil),
                "ChangeLatinToUnicode",
                string.Concat("Conversion finished in: ", end.Ticks - start.Ticks, " ticks"));
            return returnVal;
        }

        /// <summary>
        /// Replaces every occurrence of the prefix char followed by a char in [lowerRange,
        /// upperRange] with the single decoded char. A prefix at the end of the string, or one
        /// followed by a char outside the range, is left as is. Each replacement shortens the
        /// string by one.
        /// </summary>
        private static string ReplaceUniRange(
            string txt,
            byte prefix,
            byte lowerRange,
            byte upperRange,
            byte diff)
        {
            string returnVal = txt;
            string temp = string.Empty;
            int start = 0;
            byte secondByte = 0;
            char bPrefix = (char)prefix;
            int pos = returnVal.IndexOf(bPrefix, start);
            while (pos >= 0 && pos + 1 < returnVal.Length)
            {
                // The byte cast keeps only the low 8 bits of the following char.
                secondByte = (byte)(returnVal[pos + 1]);
                if (secondByte >= lowerRange && secondByte <= upperRange)
                {
                    // Combines lead and continuation byte. For example, 0xC3 0xA9 gives (3 * 64) +
                    // 41 = 233, which is U+00E9.
                    char tempChar = (char)(((prefix - 192) * 64) + (secondByte - 128));
                    temp = string.Concat(returnVal.Substring(0, pos), tempChar.ToString(),
                        returnVal.Substring(pos + 2));
                    returnVal = temp;
                }

                // Scanning resumes after pos, so the char just written there is not examined again
                // as a prefix.
                start = pos + 1;
                pos = returnVal.IndexOf(bPrefix, start);
            }

            return returnVal;
        }


        /// <summary>
        /// This method encodes a string into bin-hex encoding where each character will
        /// occupy 2 bytes. Old style ASCII chars occupy 2 zero-filled chars and Unicode chars
        /// occupy the 4 needed.
        /// </summary>
        /// <param name="text">The text to encode. Accepts Latin1 and Unicode strings.</param>
        /// <returns>The Bin-Hex representation of the string.</returns>
        public static string BinHexEncode(string text)
        {
            string returnValue = string.Empty;

            for (int i = 0; i < text.Length; i++)
            {
                // Each UTF-16 code unit becomes exactly four uppercase hex digits: 'A' gives
                // "0041" and U+00E9 gives "00E9". A surrogate pair yields two groups, and an empty
                // string yields "".
                uint hexVal = (uint)text[i];
                returnValue += hexVal.ToString("X").PadLeft(4, '0');
            }

            return returnValue;
        }

        /// <summary>
        /// This method decodes a Bin-Hex encoded based string in to ASCII chars. 
        /// </summary>
        /// <param name="text">The text to Bin-Hex decode.</param>
        /// <returns>Decoded text.</returns>
        public static string BinHexDecode(string text)
        {
            string returnValue = string.Empty;

            // The input length must be a multiple of four, or the last Substring throws. Non-hex
            // digits make ToUInt32 throw. Neither error is caught here.
            for (int i = 0; i < text.Length; i += 4)
            {
                string result = text.Substring(i, 4);
                uint hex = System.Convert.ToUInt32(result, 16);
                returnValue += (char)hex;
            }

            return returnValue;
        }

        /// <summary>
        /// This method uses the Cryptography's method to encode a string and 
        /// escape the un-safe chars from the string for using it as url param.
        /// </summary>
        /// <param name="url">The string to encode.</param>
        /// <param name="server">The HttpServerUtility object.</param>
        /// <returns>Encode string.</returns>
        public static string HideString(string url, HttpServerUtility server)
        {
            try
            {
                // Encode6bit runs before UrlEncode, and UnHideString undoes them in the reverse
                // order. Any exception is logged and string.Empty is returned.
                string hiddenUrl = EncodeUtils.Encode6bit(url);
                hiddenUrl = server.UrlEncode(hiddenUrl);
                return hiddenUrl;
            }
            catch (Exception err)
            {
                TraceWriter.Error(typeof(EncodeUtil), "HideString", err);
                return string.Empty;
            }
        }

        /// <summary>
        /// This method uses Cryptography's method to decode a string that was encoded 
        /// before and the escape the url params that was encoded.
        /// </summary>
        /// <param name="url">The string to decode.</param>
        /// <param name="server">The HttpServerUtility object.</param>
        /// <returns>Decode string.</returns>
        public static string UnHideString(string url, HttpServerUtility server)
        {
            try
            {
                // URL-decoding must come first, mirroring HideString. On failure the error is
                // logged and string.Empty is returned.
                string decodedUrl = server.UrlDecode(url);
                decodedUrl = EncodeUtils.Decode6bit(decodedUrl);
                return decodedUrl;
            }
            catch (Exception err)
            {
                TraceWriter.Error(typeof(EncodeUtil), "UnHideString", err);
                return string.Empty;
            }
        }

        /// <summary>
        /// Converts a UTF8 base64 string to Latin1 (Binhex ASCII)
        /// </summary>
        /// <param name="text">Base64 string to convert</param>
        /// <returns>Converted string</returns>
        public static string ConvertFromBase64(string text)
        {
            string returnValue = string.Empty;

            // Invalid Base64 throws FormatException, which is not caught here.
            byte[] b = System.Convert.FromBase64String(text);
            foreach (byte b64byte in b)
            {
                // Each byte becomes two uppercase hex digits (10 gives "0A"), so the result is
                // twice as long as the decoded byte array.
                returnValue += b64byte.ToString("X").PadLeft(2, '0');
            }

            return returnValue;
        }
    }
}

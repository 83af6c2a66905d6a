using System;
using System.Globalization;
using System.Web;
using Cryptography;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// Encodings of link parameters, ids and dates (HideString, UnHideString and ConvertFromBase64 as in 004's EncodeUtil).
    /// </summary>
    public class EncodeUtil
    {
        /// <summary>
        /// Encodes a string with Cryptography's 6-bit encoding and escapes it for a URL parameter.
        /// </summary>
        public static string HideString(string url, HttpServerUtility server)
        {
            try
            {
                return server.UrlEncode(EncodeUtils.Encode6bit(url));
            }
            catch (Exception err)
            {
                TraceWriter.Error(typeof(EncodeUtil), "HideString", err);
                return string.Empty;
            }
        }

        /// <summary>
        /// Reverses HideString.
        /// </summary>
        public static string UnHideString(string url, HttpServerUtility server)
        {
            try
            {
                return EncodeUtils.Decode6bit(server.UrlDecode(url));
            }
            catch (Exception err)
            {
                TraceWriter.Error(typeof(EncodeUtil), "UnHideString", err);
                return string.Empty;
            }
        }

        /// <summary>
        /// Converts a base64 string to its bytes written as hex (an entry id).
        /// </summary>
        public static string ConvertFromBase64(string text)
        {
            return BitConverter.ToString(Convert.FromBase64String(text)).Replace("-", string.Empty);
        }

        /// <summary>
        /// One number of a document's sequence id (high 32 bits) and its version (low 32 bits).
        /// </summary>
        public static long CombinedNumber(int docSeqId, int version)
        {
            return ((long)docSeqId << 32) | (uint)version;
        }

        public static void UncombineNumber(long number, out long docSeqId, out long version)
        {
            docSeqId = number >> 32;
            version = number & 0xFFFFFFFFL;
        }

        /// <summary>
        /// Reads the archive server's "yyyyMMddHHmmss" dates; anything else gives DateTime.MinValue.
        /// </summary>
        public static DateTime StringToDate(string value)
        {
            DateTime date;
            if (DateTime.TryParseExact(value, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return DateTime.MinValue;
        }

        public static DateTime GetDateTimeFromVariant(object comDate)
        {
            return FileUtils.GetDateTimeFromVariant(comDate);
        }

        /// <summary>
        /// False for a missing date and for the renderer's unset date (30.12.1899, or earlier).
        /// </summary>
        public static bool IsDateSpecified(object comDate)
        {
            return GetDateTimeFromVariant(comDate) > new DateTime(1899, 12, 30);
        }
    }
}

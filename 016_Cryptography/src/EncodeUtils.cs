using System;
using System.Text;

namespace Cryptography
{
    /// <summary>
    /// Encodings for values that travel in URLs and in stored settings: a URL-safe 6-bit
    /// (base64 alphabet) form and a key-based XOR form written as hex.
    /// </summary>
    public class EncodeUtils
    {
        /// <summary>
        /// The key the Office 365 credentials (ADPATH, LDAPPath) are stored under.
        /// </summary>
        internal const string O365Key = "b00eb314b3e7cd24f66c5d2c";

        /// <summary>
        /// UTF-8 bytes in six-bit groups over A-Z a-z 0-9 - _, without padding, so the result
        /// can stand in a query string as it is.
        /// </summary>
        public static string Encode6bit(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>
        /// Reverses Encode6bit; throws FormatException on text it did not write.
        /// </summary>
        public static string Decode6bit(string text)
        {
            string s = text.Replace('-', '+').Replace('_', '/');
            return Encoding.UTF8.GetString(Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=')));
        }

        /// <summary>
        /// XORs the UTF-8 bytes of text with the repeated bytes of key and writes two hex digits
        /// per byte. An empty key throws ArgumentException.
        /// </summary>
        public static string EncodeXOR(string text, string key)
        {
            byte[] data = Xor(Encoding.UTF8.GetBytes(text), key);
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// Reverses EncodeXOR with the same key; throws FormatException on text that is not hex.
        /// </summary>
        public static string DecodeXOR(string text, string key)
        {
            if (text.Length % 2 != 0)
                throw new FormatException("The XOR encoded text has an odd length.");
            byte[] data = new byte[text.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            return Encoding.UTF8.GetString(Xor(data, key));
        }

        /// <summary>
        /// Decodes a stored Office 365 credential, "user[password=]password" or
        /// "clientId|secret".
        /// </summary>
        public static string DecodeXORO365(string text)
        {
            return DecodeXOR(text, O365Key);
        }

        private static byte[] Xor(byte[] data, string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentException("The XOR key is empty.", "key");
            byte[] k = Encoding.UTF8.GetBytes(key);
            for (int i = 0; i < data.Length; i++)
                data[i] ^= k[i % k.Length];
            return data;
        }
    }
}

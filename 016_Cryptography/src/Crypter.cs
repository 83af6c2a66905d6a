using System;
using System.Security.Cryptography;
using System.Text;

namespace Cryptography
{
    /// <summary>
    /// Symmetric (AES) encryption of stored credentials and of link parameters, written as base64.
    /// The encodings of EncodeUtils are reachable through this class as well.
    /// </summary>
    public class Crypter : EncodeUtils
    {
        /// <summary>
        /// Key (index 0) and initialization vector (index 1) for Encrypt and Decrypt.
        /// </summary>
        public static readonly byte[][] CryptoVectors =
        {
            new byte[] { 0x4C, 0xC1, 0x2E, 0x6D, 0xDC, 0x07, 0x6F, 0x86, 0xF9, 0x68, 0x2E, 0xAF, 0xA4, 0x39, 0x26, 0x6A, 0xFE, 0x1B, 0xD9, 0xE7, 0x5B, 0x6B, 0x52, 0xAF, 0x00, 0x70, 0xCF, 0xF8, 0x32, 0x4A, 0x3D, 0xB3 },
            new byte[] { 0xA2, 0xDB, 0x65, 0x0F, 0xA4, 0x7B, 0x19, 0x6D, 0x28, 0x9B, 0x9B, 0x31, 0xE5, 0xC4, 0x86, 0x14 }
        };

        /// <summary>
        /// Encrypts a credential for storage (registry, .config); decrypt reads it back.
        /// </summary>
        public static string encrypt(string text)
        {
            return Encrypt(text, CryptoVectors);
        }

        /// <summary>
        /// Throws FormatException or CryptographicException on text that encrypt did not write.
        /// </summary>
        public static string decrypt(string text)
        {
            return Decrypt(text, CryptoVectors);
        }

        public static string Encrypt(string text, byte[][] vectors)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateEncryptor(vectors[0], vectors[1]))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string text, byte[][] vectors)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateDecryptor(vectors[0], vectors[1]))
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}

using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Cryptography;
using Xunit;

namespace Cryptography.Tests
{
    public class CrypterTests
    {
        [Fact]
        public void StoredCredentialRoundTrips()
        {
            // The non-ASCII characters check that text survives the round trip, not just ASCII.
            string stored = Crypter.encrypt("admin[password=]pässwörd");
            Assert.NotEqual("admin[password=]pässwörd", stored);
            Assert.Equal("admin[password=]pässwörd", Crypter.decrypt(stored));
        }

        [Fact]
        public void DecryptRejectsTextItDidNotWrite()
        {
            Assert.Throws<FormatException>(() => Crypter.decrypt("not base64!"));
            // Text that is valid base64 but was not written with these vectors fails in
            // decryption, not in decoding.
            Assert.Throws<CryptographicException>(() => Crypter.decrypt(Convert.ToBase64String(new byte[16])));
            // Text encrypted under other vectors cannot be decrypted with CryptoVectors.
            string other = Crypter.Encrypt("secret", new[] { new byte[32], new byte[16] });
            Assert.Throws<CryptographicException>(() => Crypter.Decrypt(other, Crypter.CryptoVectors));
        }
    }

    public class EncodeUtilsTests
    {
        [Fact]
        public void SixBitIsUrlSafeAndRoundTrips()
        {
            string param = "DOCID=0f8fad5b?>>&TIMESTAMP=~~~&APPGUID=x/y+z&UID=ü";
            string encoded = Crypter.Encode6bit(param);
            // The output holds only letters, digits, '_' and '-', so it can go into a URL
            // unescaped.
            Assert.Matches(new Regex("^[A-Za-z0-9_-]+$"), encoded);
            Assert.Equal(param, EncodeUtils.Decode6bit(encoded));
        }

        [Fact]
        public void SixBitDecodeRejectsForeignText()
        {
            Assert.Throws<FormatException>(() => EncodeUtils.Decode6bit("a%b"));
        }

        [Fact]
        public void XorNeedsTheSameKey()
        {
            string encoded = Crypter.EncodeXOR("DOCID=42&UID=bob", "server-key");
            // XOR output is uppercase hex, two digits per byte.
            Assert.Matches(new Regex("^[0-9A-F]+$"), encoded);
            Assert.Equal("DOCID=42&UID=bob", EncodeUtils.DecodeXOR(encoded, "server-key"));
            // A wrong key does not throw; it just gives other text.
            Assert.NotEqual("DOCID=42&UID=bob", EncodeUtils.DecodeXOR(encoded, "other-key"));
        }

        [Fact]
        public void XorErrors()
        {
            // An empty key is refused. An odd number of digits ("ABC") and non-hex digits ("ZZ")
            // are format errors.
            Assert.Throws<ArgumentException>(() => EncodeUtils.EncodeXOR("text", ""));
            Assert.Throws<FormatException>(() => EncodeUtils.DecodeXOR("ABC", "key"));
            Assert.Throws<FormatException>(() => EncodeUtils.DecodeXOR("ZZ", "key"));
        }
    }
}

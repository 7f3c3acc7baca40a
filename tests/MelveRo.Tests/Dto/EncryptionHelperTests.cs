/*
 * Checks EncryptionHelper string encryption with a key and a separate HMAC key: text comes back
 * with the same keys, the same text encrypts differently each time, and tampered text or a wrong
 * HMAC key throws CryptographicException.
 */
using System.Security.Cryptography;
using Fensatix.Core.DTO.Base;
using Xunit;

namespace MelveRo.Tests.Dto
{
    public class EncryptionHelperTests
    {
        private const string Key = "till-key";
        private const string HmacKey = "till-hmac";

        [Fact]
        public void EncryptedTextDecryptsBackWithTheSameKeys()
        {
            var cipher = EncryptionHelper.EncryptString("Data Source=shop;Password=s3cret", Key, HmacKey);

            // The secret must not appear in the base64 output.
            Assert.DoesNotContain("s3cret", cipher);
            Assert.Equal("Data Source=shop;Password=s3cret", EncryptionHelper.DecryptString(cipher, Key, HmacKey));
        }

        [Fact]
        public void SameTextEncryptsDifferentlyEachTime()
        {
            Assert.NotEqual(EncryptionHelper.EncryptString("abc", Key, HmacKey), EncryptionHelper.EncryptString("abc", Key, HmacKey));
        }

        [Fact]
        public void TamperedTextOrWrongHmacKeyIsRefused()
        {
            var bytes = Convert.FromBase64String(EncryptionHelper.EncryptString("pay 100", Key, HmacKey));
            // Flipping the lowest bit of the last decoded byte must be enough for decryption to
            // refuse the text.
            bytes[bytes.Length - 1] ^= 0x01;
            var tampered = Convert.ToBase64String(bytes);

            Assert.Throws<CryptographicException>(() => EncryptionHelper.DecryptString(tampered, Key, HmacKey));
            Assert.Throws<CryptographicException>(() =>
                EncryptionHelper.DecryptString(EncryptionHelper.EncryptString("pay 100", Key, HmacKey), Key, "other"));
        }
    }
}

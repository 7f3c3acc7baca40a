/*
 * Encrypts strings with AES under a key hashed from a passphrase, then signs the result with
 * HMAC-SHA256 under a second hashed key. The output is Base64 of the 32-byte HMAC, then the
 * 16-byte IV, then the ciphertext. DecryptString splits this layout apart, checks the HMAC before
 * decrypting, and takes the IV from the front of the ciphertext, so it needs the same two key
 * strings that were used to encrypt.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Fensatix.Core.DTO.Base
{
    public static class EncryptionHelper
    {
        /// <summary>
        /// DeriveKey uses this length for both the AES key and the HMAC key; a SHA-256 hash is
        /// exactly 32 bytes, so all of it is kept.
        /// </summary>
        private static readonly int KeySize = 32; // AES-256
        private static readonly int IvSize = 16; // AES block size
        private static readonly int HmacSize = 32; // HMAC-SHA256

        public static string EncryptString(string plainText, string encryptionKey, string hmacKey)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = DeriveKey(encryptionKey, KeySize);
                aes.GenerateIV(); // Generate random IV for encryption

                using (var encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
                using (var ms = new MemoryStream())
                {
                    // Writing the IV first leaves ms holding the IV followed by the ciphertext, so
                    // the HMAC below covers the IV too.
                    ms.Write(aes.IV, 0, aes.IV.Length);

                    using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    using (var sw = new StreamWriter(cs))
                    {
                        sw.Write(plainText);
                    }

                    // The using blocks above have already closed the writer and the CryptoStream,
                    // which flushes the final padded block; ToArray still works on the closed
                    // MemoryStream.
                    var cipherText = ms.ToArray();
                    var hmac = ComputeHmac(cipherText, hmacKey);

                    // Combine HMAC + Ciphertext (IV included inside MemoryStream)
                    var finalData = new byte[hmac.Length + cipherText.Length];
                    // For example, "hello" pads to one 16-byte block, so finalData is 32 + 16 + 16
                    // = 64 bytes, or 88 Base64 characters.
                    Buffer.BlockCopy(hmac, 0, finalData, 0, hmac.Length);
                    Buffer.BlockCopy(cipherText, 0, finalData, hmac.Length, cipherText.Length);

                    return Convert.ToBase64String(finalData);
                }
            }
        }

        public static string DecryptString(string encryptedText, string encryptionKey, string hmacKey)
        {
            var fullCipher = Convert.FromBase64String(encryptedText);

            // Extract HMAC
            var receivedHmac = new byte[HmacSize];
            // If the decoded input is shorter than 32 bytes, this length is negative and the
            // allocation throws.
            var cipherText = new byte[fullCipher.Length - HmacSize];
            Buffer.BlockCopy(fullCipher, 0, receivedHmac, 0, HmacSize);
            Buffer.BlockCopy(fullCipher, HmacSize, cipherText, 0, cipherText.Length);

            // Verify HMAC
            var computedHmac = ComputeHmac(cipherText, hmacKey);
            var difference = 0;
            // OR-ing the XOR of each byte pair visits all 32 bytes and leaves a nonzero value if
            // any pair differs.
            for (var i = 0; i < HmacSize; i++) difference |= receivedHmac[i] ^ computedHmac[i];
            if (difference != 0)
            {
                throw new CryptographicException("HMAC validation failed. Data may have been tampered with.");
            }

            using (var aes = Aes.Create())
            {
                aes.Key = DeriveKey(encryptionKey, KeySize);

                // Extract IV from ciphertext
                var iv = new byte[IvSize];
                Buffer.BlockCopy(cipherText, 0, iv, 0, IvSize);
                aes.IV = iv;

                using (var decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                using (var ms = new MemoryStream(cipherText, IvSize, cipherText.Length - IvSize))
                using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Hashes the UTF-8 key with SHA-256 and keeps the first length bytes, so a length above 32
        /// still yields only 32.
        /// </summary>
        private static byte[] DeriveKey(string key, int length)
        {
            using (var sha256 = SHA256.Create())
            {
                var fullKey = sha256.ComputeHash(Encoding.UTF8.GetBytes(key));
                return fullKey.Take(length).ToArray();
            }
        }

        private static byte[] ComputeHmac(byte[] data, string key)
        {
            using (var hmac = new HMACSHA256(DeriveKey(key, KeySize)))
            {
                return hmac.ComputeHash(data);
            }
        }

    }

}

/*
 * Hashing and password helpers. GetHashString returns a SHA-512 digest of a string as hex text,
 * and GetRandomPassCode builds an eight-character code from fixed character classes using a
 * cryptographic random source.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Fensatix.Core.DTO.Base
{
    public class Security
    {
        /// <summary>
        /// Encodes the string as UTF-8 and returns its 64-byte SHA-512 digest.
        /// </summary>
        private static byte[] GetHash(string str)
        {
            using (HashAlgorithm algorithm = System.Security.Cryptography.SHA512.Create())
            {
                var bytes = Encoding.UTF8.GetBytes(str);
                return algorithm.ComputeHash(bytes);
            }
        }

        /// <summary>
        /// Each byte becomes two uppercase hex digits, so 0x0A becomes "0A" and the full result is
        /// 128 characters long.
        /// </summary>
        public static string GetHashString(string str)
        {
            StringBuilder sb = new StringBuilder();

            foreach (byte b in GetHash(str))
                sb.Append(b.ToString("X2"));

            return sb.ToString();
        }

        /// <summary>
        /// Generates a random password
        /// </summary>
        public static string GetRandomPassCode()
        {
            // Starts empty and grows by one character per Append, ending at eight characters.
            var randomCharArray = Array.Empty<char>();

            // Pools of 14 symbols, 10 digits, 5 uppercase vowels, and 21 consonants in each case.
            char[] symbols = { '!', '@', '#', '$', '%', '^', '&', '*', '(', ')', '_', '-', '=', '+' };
            char[] numbers = { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' };
            char[] vowels = { 'A', 'E', 'I', 'O', 'U' };
            char[] consonants = { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'w', 'x', 'y', 'z' };
            char[] consonants2 = { 'B', 'C', 'D', 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'V', 'W', 'X', 'Y', 'Z' };

            // GetInt32 returns a value from 0 up to, but not including, the length, so each index
            // stays inside its array.
            var index1 = RandomNumberGenerator.GetInt32(consonants.Length);
            randomCharArray = randomCharArray.Append(consonants[index1]).ToArray();
            var index11 = RandomNumberGenerator.GetInt32(consonants2.Length);
            randomCharArray = randomCharArray.Append(consonants2[index11]).ToArray();
            var index2 = RandomNumberGenerator.GetInt32(symbols.Length);
            randomCharArray = randomCharArray.Append(symbols[index2]).ToArray();
            var index3 = RandomNumberGenerator.GetInt32(numbers.Length);
            randomCharArray = randomCharArray.Append(numbers[index3]).ToArray();
            var index4 = RandomNumberGenerator.GetInt32(symbols.Length);
            randomCharArray = randomCharArray.Append(symbols[index4]).ToArray();
            var index5 = RandomNumberGenerator.GetInt32(vowels.Length);
            randomCharArray = randomCharArray.Append(vowels[index5]).ToArray();
            var index6 = RandomNumberGenerator.GetInt32(symbols.Length);
            randomCharArray = randomCharArray.Append(symbols[index6]).ToArray();            
            var index7 = RandomNumberGenerator.GetInt32(numbers.Length);
            randomCharArray = randomCharArray.Append(numbers[index7]).ToArray();

            // The order of classes is fixed: lowercase consonant, uppercase consonant, symbol,
            // digit, symbol, vowel, symbol, digit. That gives 21×21×14×10×14×5×14×10 = 605,052,000
            // possible codes.
            return string.Join("", randomCharArray);
        }
    }
}

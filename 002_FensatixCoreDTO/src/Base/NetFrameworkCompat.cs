using System;
using System.Linq;
using System.Security.Cryptography;

namespace Fensatix.Core.DTO
{
    /// <summary>
    /// Members of newer .NET that this library calls and .NET Framework 4.8 lacks.
    /// </summary>
    internal static class NetFrameworkCompat
    {
        extension(RandomNumberGenerator)
        {
            /// <summary>
            /// A uniformly distributed random integer from 0 up to, but not including,
            /// toExclusive, drawn from the cryptographic generator.
            /// </summary>
            public static int GetInt32(int toExclusive)
            {
                if (toExclusive <= 0)
                    throw new ArgumentOutOfRangeException(nameof(toExclusive));

                // Draws are masked to the smallest power of two that covers the range and
                // redrawn when out of range, so no value is favoured.
                uint range = (uint)toExclusive - 1;
                uint mask = range;
                mask |= mask >> 1;
                mask |= mask >> 2;
                mask |= mask >> 4;
                mask |= mask >> 8;
                mask |= mask >> 16;

                var bytes = new byte[4];
                using (var generator = RandomNumberGenerator.Create())
                {
                    uint value;
                    do
                    {
                        generator.GetBytes(bytes);
                        value = BitConverter.ToUInt32(bytes, 0) & mask;
                    }
                    while (value > range);
                    return (int)value;
                }
            }
        }

        extension(StringSplitOptions)
        {
            /// <summary>
            /// Trims white space from each piece (the value newer .NET gives this option).
            /// </summary>
            public static StringSplitOptions TrimEntries => (StringSplitOptions)2;
        }

        extension(string text)
        {
            public bool Contains(char value, StringComparison comparisonType) =>
                text.IndexOf(value.ToString(), comparisonType) >= 0;

            /// <summary>
            /// Splits on one character. With TrimEntries each piece is trimmed, and with
            /// RemoveEmptyEntries pieces left empty (after trimming) are dropped.
            /// </summary>
            public string[] Split(char separator, StringSplitOptions options)
            {
                bool trim = (options & StringSplitOptions.TrimEntries) != 0;
                bool removeEmpty = (options & StringSplitOptions.RemoveEmptyEntries) != 0;

                var pieces = text.Split(new[] { separator }, StringSplitOptions.None).AsEnumerable();
                if (trim)
                    pieces = pieces.Select(x => x.Trim());
                if (removeEmpty)
                    pieces = pieces.Where(x => x.Length != 0);
                return pieces.ToArray();
            }
        }
    }
}

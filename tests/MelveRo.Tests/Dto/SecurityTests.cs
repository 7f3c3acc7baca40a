/*
 * Checks that Security.GetHashString gives uppercase hex SHA-512 and that generated passcodes fit
 * the eight-character pattern and vary.
 */
using System.Text.RegularExpressions;
using Fensatix.Core.DTO.Base;
using Xunit;

namespace MelveRo.Tests.Dto
{
    public class SecurityTests
    {
        [Fact]
        public void HashStringIsTheUppercaseSha512OfTheText()
        {
            Assert.Equal(
                "DDAF35A193617ABACC417349AE20413112E6FA4E89A97EA20A9EEEE64B55D39A2192992A274FC1A836BA3C23A3FEEBBD454D4423643CE80E2A9AC94FA54CA49F",
                Security.GetHashString("abc"));
        }

        [Fact]
        public void PassCodeFollowsTheSlotPatternAndVaries()
        {
            // In order: a lowercase consonant, an uppercase consonant, a symbol, a digit, a
            // symbol, an uppercase vowel, a symbol and a digit.
            var pattern = new Regex(@"^[b-df-hj-np-tv-z][B-DF-HJ-NP-TV-Z][!@#$%^&*()_\-=+][0-9][!@#$%^&*()_\-=+][AEIOU][!@#$%^&*()_\-=+][0-9]$");
            var codes = Enumerable.Range(0, 50).Select(_ => Security.GetRandomPassCode()).ToList();

            Assert.All(codes, code => Assert.Matches(pattern, code));
            // Among 50 codes, more than 40 must be distinct. This allows a few repeats while still
            // catching a generator that hardly varies.
            Assert.True(codes.Distinct().Count() > 40);
        }
    }
}

/*
 * Checks fuzzy name search over saleable items. The string extension Matches scores each item by
 * how the query meets its name and keeps at most five best first. FindMatchesAsync returns every
 * match, or just the requested count. Items sharing no character with the query are dropped.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Transactions.Inventory;
using Xunit;

namespace MelveRo.Tests.Dto
{
    public class SearchHelperTests
    {
        /// <summary>
        /// Only the name matters to the search, so bare ServiceDTOs with a name set are enough.
        /// </summary>
        private static List<ISaleable> Items(params string[] names) =>
            names.Select(n => (ISaleable)new ServiceDTO { Name = n }).ToList();

        [Fact]
        public void MatchesRanksWholeNameFirstAndKeepsAtMostFive()
        {
            var items = Items("Vitamin C", "Paracetamol Syrup", "Paracetamol", "Zinc", "Panadol", "Calpol", "Piriton");

            // All seven names share a character with "paracetamol", so the five-item cap is what
            // trims the list.
            var results = "paracetamol".Matches(items).ToList();

            Assert.Equal(5, results.Count);
            Assert.Equal("Paracetamol", results[0].Item.Name);
            Assert.Equal(100, results[0].Score);
            Assert.Equal("Paracetamol Syrup", results[1].Item.Name);
        }

        [Theory]
        [InlineData("Malaria Test", "test", 90)]      // a whole word
        [InlineData("Testing Kit", "test", 85)]       // a word starting with the query
        [InlineData("Retest", "test", 85)]            // a word ending with the query
        [InlineData("X-Ray", "x-ray chest", 80)]      // the name inside the query
        [InlineData("Scan", "sx", 35)]                // one of two characters, in any case
        public void MatchesScoresEachTier(string name, string query, double score)
        {
            // Scores are doubles, compared to six decimal places.
            Assert.Equal(score, query.Matches(Items(name)).Single().Score, 6);
        }

        [Fact]
        public void MatchesLeavesOutItemsSharingNoCharacter()
        {
            Assert.Empty("zzz".Matches(Items("Bed Fee")));
        }

        [Fact]
        public void FindMatchesReturnsAllOrTheRequestedCountBestFirst()
        {
            var items = Items("Lab Fee", "Consultation", "Feeding Tube", "Dressing");

            // Result blocks on each task, since these are synchronous tests.
            var all = InventoryTransactionDto.FindMatchesAsync(items, "fee").Result;
            var best = InventoryTransactionDto.FindMatchesAsync(items, "fee", 1).Result;

            // "Consultation" shares no character with the query and is left out.
            Assert.Equal(new[] { "Lab Fee", "Feeding Tube", "Dressing" }, all.Select(x => x.Item.Name));
            Assert.Equal("Lab Fee", best.Single().Item.Name);
        }
    }
}

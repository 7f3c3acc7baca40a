/*
 * Checks the dashboard figures against the server's data. The first test reads the all-locations
 * summary, adds a client, a ten-unit stock row, two sales and one cash payment, reads the summary
 * again and compares the differences. It also checks the summary for the till's location and for a
 * new empty location. The second test refreshes an InventorySummary before and after adding a
 * soon-expiring stock row. Both tests share Till's session and caches, and they rely on the
 * "Server" collection so that no other test changes the totals between the two readings.
 */
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using Fensatix.Core.DTO.Transactions;
using Xunit;

namespace MelveRo.Tests.ClientApi
{
    /// <summary>
    /// The dashboard figures: the server's summary and the inventory summary worked out from the
    /// caches.
    /// </summary>
    [Collection("Server")]
    public class DashboardTests
    {
        [Fact]
        public async Task TheSummaryFollowsSalesCollectionsStockAndCash()
        {
            var session = await Till.SessionAsync();
            var summaries = new SummaryModelApiRepository(Till.Http);
            // The baseline is read before the new client and stock exist, so the later differences
            // include them; Till.NewStockAsync prices each unit at 15 with a cost of 10.
            var before = (await summaries.GetsummaryForAllLocations(new SummaryModel()))!;
            var (client, row) = (await Till.NewClientAsync(), await Till.NewStockAsync("Tea", 10));
            // The sale of one unit is left unpaid. The sale of two units (2 × 15 = 30) is paid in
            // full, which gives the collections, cash and margin figures asserted below.
            foreach (var quantity in new[] { 1m, 2m })
            {
                var sale = new Sale(client, session.HostUser.ID, session.Location);
                sale.CartItems.Add(new CartItem(row, quantity));
                Assert.True((await session.AddTransactionAsync(sale)).Status);
                if (quantity == 2)
                    Assert.True((await PaymentRouter.PayAsync(sale, 30, CashAccountApiRepository.All.Single(a => a.Name == "Cash"))).Status);
            }

            var after = (await summaries.GetsummaryForAllLocations(new SummaryModel()))!;

            // Worked figures: one more pending sale; 30 collected today; this week's sales up by
            // 30, the paid sale only, not the 15 still owed; margin up by 30 − 2 × 10 = 10.
            Assert.Equal((before.PendingSales + 1, before.TodayCollections + 30, before.ThisWeekSales + 30, before.TodayMargin + 10),
                (after.PendingSales, after.TodayCollections, after.ThisWeekSales, after.TodayMargin));
            // Stock at cost rises by (10 − 1 − 2) × 10 = 70, because both sales take their units
            // off hand whether paid or not.
            Assert.Equal((before.ItemsCount + 1, before.StockValueAtCost + 70, before.CustomerCount + 1),
                (after.ItemsCount, after.StockValueAtCost, after.CustomerCount));
            // The accounts are read fresh so that their balances include the payment just made;
            // cash at hand is matched against the Cash-type accounts and cash at bank against the
            // EFT-type accounts.
            var accounts = await new CashAccountApiRepository(Till.Http).RefreshAsync();
            decimal Sum(CashAccountType type) => accounts.Where(a => a.AccountType == type).Sum(a => a.CurrentBalance);
            Assert.Equal((Sum(CashAccountType.Cash), Sum(CashAccountType.EFT), accounts.Sum(a => a.CurrentBalance)),
                (after.CashAtHand, after.CashAtBank, after.TotalCash));
            Assert.Equal(before.CashAtHand + 30, after.CashAtHand);
            // TransactionHistory[0] is the session's newest transaction, so the recent list must
            // already hold what was just recorded.
            Assert.Contains(after.RecentTransactions, r => r.ID == session.TransactionHistory[0].ID);

            // At the till's own location the breakdowns arrive too, each entry once.
            var here = (await summaries.GetsummaryForLocation(new SummaryModel(), session.Location.ID))!;
            Assert.Equal(after.ThisWeekSalesByDay.Count, here.ThisWeekSalesByDay.Count);
            // Each breakdown must be non-empty at the till's location and must list each header
            // only once.
            Assert.All(new[] { here.TopPerformingCustomer, here.TopPerformingProductGroup }, list =>
            {
                Assert.NotEmpty(list);
                Assert.Equal(list.Select(x => x.Header).Distinct(), list.Select(x => x.Header));
            });

            // A location made just now has no stock and no sales, so its figures are zero.
            var elsewhere = (await summaries.GetsummaryForLocation(new SummaryModel(), (await Till.NewLocationAsync()).ID))!;

            Assert.Equal((0, 0m, 0m), (elsewhere.ItemsCount, elsewhere.PendingSales, elsewhere.TodayCollections));
        }

        [Fact]
        public async Task TheInventorySummaryCountsNewStockAndWhatExpiresSoon()
        {
            // The summary needs at least one product; this also reads the stock into the cache.
            await Till.NewStockAsync("Bread", 1);
            var summary = new InventorySummary();
            await summary.RefreshAsync();
            var (products, rows, cost, expiring) = (summary.ProductCount, summary.InventoryCount, summary.TotalValueAtCost, summary.ExpiringItemsValue);

            // Five units at a cost of 10 add 50 both to the value at cost and to the expiring
            // value, since the expiry date is ten days away.
            await Till.NewStockAsync("Yoghurt", 5, DateTime.Today.AddDays(10));
            await summary.RefreshAsync();

            Assert.Equal((products + 1, rows + 1, cost + 50, expiring + 50),
                (summary.ProductCount, summary.InventoryCount, summary.TotalValueAtCost, summary.ExpiringItemsValue));
            // The first featured item carries the highest usage index of the cached inventory.
            Assert.Equal(InventoryApiRepository.All.Max(i => i.UsageIndex), summary.FeaturedItems.First().UsageIndex);
        }
    }
}

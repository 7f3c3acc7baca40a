/*
 * Runs each stock document kind through add, alter, retrieve, list and remove on the till session,
 * checking the server's on-hand count after every step. The theory's sign says how the kind moves
 * stock: 1 adds to the row, -1 takes from it, 0 leaves it alone, so a row of 10 with a line of 2
 * should hold 12 after a Purchase and 8 after a SIV. MakeAsync builds the document for a kind
 * together with two delegates bound to that kind's repository, so the test body can read the
 * stored copy and the date-range list without knowing the concrete type.
 */
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core;
using Xunit;

namespace MelveRo.Tests.ClientApi
{
    /// <summary>
    /// Every document that moves or asks for stock, saved, changed, listed and deleted through the
    /// till session, with the stock of its line followed on the server.
    /// </summary>
    [Collection("Server")]
    public class StockDocumentTests
    {
        [Theory]
        [InlineData("Purchase", 1)]
        [InlineData("ReturnsOut", -1)]
        [InlineData("Adjustment", -1)]
        [InlineData("SIV", -1)]
        [InlineData("SRV", 1)]
        [InlineData("Requisition", 0)]
        [InlineData("InventoryTransfer", -1)]
        [InlineData("PurchaseOrder", 0)]
        public async Task ADocumentRoundTripMovesItsStockAndTakesItBack(string kind, int sign)
        {
            var session = await Till.SessionAsync();
            // Each case makes its own row of 10, so on-hand checks see only this document's
            // movement.
            var row = await Till.NewStockAsync(kind, 10);
            var (document, retrieve, list) = await MakeAsync(kind, session);
            document.CartItems.Add(new CartItem(row, 2));

            var saved = await session.AddTransactionAsync(document);

            Assert.True(saved.Status, saved.Response);
            // 10 + sign * 2 gives 12 for kinds that add stock, 8 for kinds that take it and 10 for
            // requisitions and purchase orders.
            Assert.Equal(10 + sign * 2, await Till.OnHandAsync(row));

            document.CartItems[0].Quantity = 3;
            // The same object is passed as old and new after its line changes from 2 to 3; the
            // next check needs 10 + sign * 3, e.g. 7 for sign -1, so the earlier movement of 2 is
            // replaced rather than added to.
            var altered = await session.AlterTransactionAsync(document, document);

            Assert.True(altered.Status, altered.Response);
            Assert.Equal(10 + sign * 3, await Till.OnHandAsync(row));
            var stored = (await retrieve(document.ID))!;
            Assert.Equal((row.ID, 3m), (stored.CartItems.Single().Item.ID, stored.CartItems.Single().Quantity));
            Assert.Equal(document.TotalAmount, stored.TotalAmount);
            // One day either side of today must include the new document, while eight to nine days
            // back must not, which shows the list filters by date.
            Assert.Contains(document.ID, (await list(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1))).Select(d => d.ID));
            Assert.DoesNotContain(document.ID, (await list(DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-8))).Select(d => d.ID));

            var removed = await session.RemoveTransactionAsync(document);

            Assert.True(removed.Status, removed.Response);
            Assert.DoesNotContain(document, session.TransactionHistory);
            // Removal brings the row back to its starting 10 whatever the sign.
            Assert.Equal(10m, await Till.OnHandAsync(row));
            Assert.Null(await retrieve(document.ID));
        }

        /// <summary>
        /// Reads one document of the kind by id; the test expects null once it is removed.
        /// </summary>
        private delegate Task<InventoryTransaction?> Retrieve(int id);

        /// <summary>
        /// Lists the kind's documents dated within the range.
        /// </summary>
        private delegate Task<IEnumerable<InventoryTransaction>> List(DateTime from, DateTime to);

        /// <summary>
        /// A new document of the kind, made at the session's location by its user, and how to read
        /// it and its date-range list back.
        /// </summary>
        private static async Task<(InventoryTransaction, Retrieve, List)> MakeAsync(string kind, ActivitySession session)
        {
            var (user, here, http) = (session.HostUser.ID, session.Location, Till.Http);
            // The seeded supplier must appear exactly once in the cache, or Single throws.
            var supplier = SupplierApiRepository.All.Single(s => s.Name == "General Supplier");
            switch (kind)
            {
                case "Purchase":
                    var purchases = new PurchaseApiRepository(http);
                    return (new Purchase(supplier, user, here), async id => await purchases.RetrieveAsync(id), async (f, t) => (await purchases.GetManyAsync(f, t))!);
                case "ReturnsOut":
                    var returns = new ReturnsOutApiRepository(http);
                    return (new ReturnsOut(supplier, user, here), async id => await returns.RetrieveAsync(id), async (f, t) => await returns.GetManyAsync(f, t));
                case "Adjustment":
                    var adjustments = new AdjustmentApiRepository(http);
                    // Adjustments are charged to an expense instead of a supplier; the Write-offs
                    // expense must appear exactly once in the cache.
                    var expense = ExpenseApiRepository.All.Single(e => e.Name == "Write-offs");
                    return (new Adjustment(expense, user, here) { Explanation = "Broken" }, async id => await adjustments.RetrieveAsync(id), async (f, t) => await adjustments.GetManyAsync(f, t));
                case "SIV":
                    var sivs = new SivApiRepository(http);
                    // A new location is made as the receiving side, so the issue goes to somewhere
                    // other than the session's own location.
                    return (new SIV(await Till.NewLocationAsync(), user, here), async id => await sivs.RetrieveAsync(id), async (f, t) => (await sivs.GetManyAsync(f, t))!);
                case "SRV":
                    var srvs = new SrvApiRepository(http);
                    return (new SRV("Head office", user, here), async id => await srvs.RetrieveAsync(id), async (f, t) => (await srvs.GetManyAsync(f, t))!);
                case "Requisition":
                    var requisitions = new RequisitionApiRepository(http);
                    return (new Requisition("Ward 2", user, here), async id => await requisitions.RetrieveAsync(id), async (f, t) => (await requisitions.GetManyAsync(f, t))!);
                case "InventoryTransfer":
                    var transfers = new InventoryTransferApiRepository(http);
                    // The sending side is the session's own location from the cache, which holds
                    // the row the test made.
                    var from = BusinessLocationApiRepository.AllById[here.ID];
                    return (new InventoryTransfer(from, await Till.NewLocationAsync(), user, here), async id => await transfers.RetrieveAsync(id), async (f, t) => (await transfers.GetManyAsync(f, t))!);
                // Covers PurchaseOrder and any kind not named above.
                default:
                    var orders = new PurchaseOrderApiRepository(http);
                    return (new PurchaseOrder(supplier, user, here), async id => await orders.RetrieveAsync(id), async (f, t) => (await orders.GetManyAsync(f, t))!);
            }
        }
    }
}

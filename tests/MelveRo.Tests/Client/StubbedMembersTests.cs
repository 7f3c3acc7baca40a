/*
 * Calls repository members used by the windows against the server: the deleted-sale and
 * deleted-purchase bin, a copayer's cover and transaction tables, a cash account's history,
 * stock-take counts, resets and discrepancy reports, the day's summary and recurring sales. Most
 * tests make their own rows and clients through Till, so each starts from known figures such as 10
 * on hand at cost 10 and price 15. SellAsync and DeleteAsync wrap the session's add and remove of
 * a sale, and CountAsync saves a stock take over one of two new rows. Run and Pump let the
 * recycle-bin window test drive async work and the window message loop from a synchronous test.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using Fensatix.Core.MyBin;
using Fensatix.Core.StockTaking;
using MelveRo.Pages;
using Xunit;

namespace MelveRo.Tests.ClientApi
{
    /// <summary>
    /// The members the windows call that once sent nothing: the recycle bin, a copayer's cover and
    /// transactions, a cash account's history, stock counts and their reports, the day's till
    /// summary and recurring sales, each against the stand-in server.
    /// </summary>
    [Collection("Server")]
    public class StubbedMembersTests
    {
        /// <summary>
        /// Sells through the current session at its location and fails the test if the save is
        /// refused; callers use the returned sale's ID afterwards.
        /// </summary>
        private static async Task<Sale> SellAsync(Fensatix.Core.Client client, Fensatix.Core.Inventory row, decimal quantity)
        {
            var session = await Till.SessionAsync();
            var sale = new Sale(client, session.HostUser.ID, session.Location);
            sale.CartItems.Add(new CartItem(row, quantity));
            var saved = await session.AddTransactionAsync(sale);
            Assert.True(saved.Status, saved.Response);
            return sale;
        }

        /// <summary>
        /// Deletes the sale as the transactions page does, through the session with the sale read
        /// back from the server.
        /// </summary>
        private static async Task DeleteAsync(Sale sale)
        {
            var stored = (await new SaleApiRepository(Till.Http).RetrieveAsync(sale.ID))!;
            var removed = await (await Till.SessionAsync()).RemoveTransactionAsync(stored);
            Assert.True(removed.Status, removed.Response);
        }

        private static CashAccount Account(string name) => CashAccountApiRepository.All.Single(a => a.Name == name);

        /// <summary>
        /// Runs the call on the thread pool and blocks for its result, so its awaits do not resume
        /// on the window synchronization context the bin test installs.
        /// </summary>
        private static T Run<T>(Func<Task<T>> call) => Task.Run(call).GetAwaiter().GetResult();

        [Fact]
        public void ADeletedSaleShowsInTheBinAndTheRestoreMenuBringsItBackWithItsStock()
        {
            var row = Run(() => Till.NewStockAsync("Bin", 10));
            var client = Run(Till.NewClientAsync);
            var sale = Run(() => SellAsync(client, row, 3));
            // Returns 0 only so the call fits Run's result type.
            Run(async () => { await DeleteAsync(sale); return 0; });
            // Deleting the sale put its 3 back, so the row holds its starting 10.
            Assert.Equal(10m, Run(() => Till.OnHandAsync(row)));

            var previous = SynchronizationContext.Current;
            // Awaits in the page resume through this context, so they run only when Pump processes
            // messages; the earlier context is restored in finally.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using var form = new Form { Width = 900, Height = 600 };
                var page = new RecycleBinPage { Dock = DockStyle.Fill };
                form.Controls.Add(page);
                form.Show();
                var reload = page.ReloadDataAsync();
                // Pump gives up after ten seconds without failing, so an unfinished reload shows
                // up as Single throwing below.
                Pump(() => reload.IsCompleted);

                var deleted = page.Items.OfType<DeletedSale>().Single(x => x.ID == sale.ID);
                // 3 at price 15 gives 45, and the deleter is the seeded user.
                Assert.Equal((client.Name, 45m, "Admin"), (deleted.Party, deleted.TotalAmount, deleted.DeletedByName));

                // Right-click the row, then "Restore" on the menu that opens.
                var grid = (DataGridView)page.Controls.Find("dgvBin", true).Single();
                var mouse = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
                // OnCellMouseUp is not public, so reflection raises it with a right-button event
                // on the deleted sale's row, as a right-click on that row would.
                typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)!
                    .Invoke(grid, [new DataGridViewCellMouseEventArgs(0, page.Items.IndexOf(deleted), 5, 5, mouse)]);
                // The menu is read from the page's non-public field by reflection, so the field
                // name here must match the page's.
                var menu = (ContextMenuStrip)typeof(RecycleBinPage).GetField("ContextMenuStrip1", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(page)!;
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Restore").PerformClick();
                menu.Close();
                // The restore is done once the page has taken the row out of its items.
                Pump(() => !page.Items.Contains(deleted));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }

            Assert.Equal(45m, Run(() => new SaleApiRepository(Till.Http).RetrieveAsync(sale.ID))!.TotalAmount);
            // The restored sale takes its 3 again: 10 - 3 = 7.
            Assert.Equal(7m, Run(() => Till.OnHandAsync(row)));
            Assert.DoesNotContain(sale.ID, Run(DeletedSaleApiRepository.GetAllAsync).Select(x => x.ID));
        }

        [Fact]
        public async Task ASaleWhoseStockHasGoneSinceStaysInTheBin()
        {
            var row = await Till.NewStockAsync("Gone", 10);
            var client = await Till.NewClientAsync();
            var sale = await SellAsync(client, row, 3);
            await DeleteAsync(sale);
            // Selling 9 of the 10 leaves 1, too few for the deleted sale's 3, so the restore must
            // fail, leave stock at 1 and keep the sale in the bin.
            await SellAsync(client, row, 9);

            var restored = await DeletedSaleApiRepository.RestoreAsync(sale.ID);

            Assert.False(restored.Status);
            Assert.StartsWith("Not enough", restored.Response);
            Assert.Equal(1m, await Till.OnHandAsync(row));
            Assert.Contains(sale.ID, (await DeletedSaleApiRepository.GetAllAsync()).Select(x => x.ID));
        }

        [Fact]
        public async Task APurgedPurchaseLeavesTheBinForGood()
        {
            var session = await Till.SessionAsync();
            var row = await Till.NewStockAsync("Purge", 10);
            var purchase = new Purchase(SupplierApiRepository.All.Single(s => s.Name == "General Supplier"), session.HostUser.ID, session.Location);
            purchase.CartItems.Add(new CartItem(row, 2));
            Assert.True((await session.AddTransactionAsync(purchase)).Status);
            Assert.True((await session.RemoveTransactionAsync(purchase)).Status);
            var deleted = (await DeletedPurchaseApiRepository.GetAllAsync()).Single(x => x.ID == purchase.ID);

            // Deleting from the bin removes the purchase from it for good: it leaves the list, a
            // restore fails, and stock stays at the 10 its removal put back.
            Assert.True((await DeletedPurchaseApiRepository.DeleteAsync(deleted)).Status);

            Assert.DoesNotContain(purchase.ID, (await DeletedPurchaseApiRepository.GetAllAsync()).Select(x => x.ID));
            Assert.False((await DeletedPurchaseApiRepository.RestoreAsync(purchase.ID)).Status);
            Assert.Equal(10m, await Till.OnHandAsync(row));
        }

        [Fact]
        public async Task ASecondCoverReplacesTheFirst()
        {
            var session = await Till.SessionAsync();
            var repository = new CopayerApiRepository(Till.Http);
            var copayer = new Copayer(Till.Unique("Cover"), 0, session.HostUser.ID);
            Assert.True((await repository.SaveAsync(copayer)).Status);
            var product = (await Till.NewStockAsync("Covered", 1)).Product;
            var service = new Service(Till.Unique("Scan"), session.HostUser.ID, session.Location, 40, "Session", "Ungrouped");
            Assert.True((await new ServiceApiRepository(Till.Http).SaveAsync(service)).Status);

            // The first call covers the product at 80 and the service at 50; the second, naming
            // only the service at 60, replaces the whole cover, so a single service row at 60 is
            // expected.
            Assert.True((await repository.AddItemsCovered([new Copayment { Item = product, PercentageCovered = 80 }, new Copayment { Item = service, PercentageCovered = 50 }], copayer)).Status);
            Assert.True((await repository.AddItemsCovered([new Copayment { Item = service, PercentageCovered = 60 }], copayer)).Status);

            var covered = (await repository.GetItemsCovered(copayer)).Rows.Cast<DataRow>().Select(r => ((string)r["Name"], (string)r["Type"], (decimal)r["PercentageCovered"]));
            Assert.Equal(new[] { (service.Name, "Service", 60m) }, covered);
        }

        [Fact]
        public async Task ACopayerListsTheTransactionsOfTheClientsItCovers()
        {
            var session = await Till.SessionAsync();
            var copayer = new Copayer(Till.Unique("Scheme"), 0, session.HostUser.ID);
            Assert.True((await new CopayerApiRepository(Till.Http).SaveAsync(copayer)).Status);
            // The cache is refreshed so AllById holds the new copayer for the client to reference.
            await new CopayerApiRepository(Till.Http).RefreshAsync();
            var covered = new Fensatix.Core.Client(Till.Unique("Member"), session.HostUser.ID) { Copayer = CopayerApiRepository.AllById[copayer.ID], CreditLimit = 100000 };
            Assert.True((await new ClientApiRepository(Till.Http).SaveAsync(covered)).Status);
            await new ClientApiRepository(Till.Http).RefreshAsync();
            var row = await Till.NewStockAsync("Drops", 10);
            // 2 at price 15 gives the total of 30 expected in both tables.
            var sale = await SellAsync(ClientApiRepository.AllById[covered.ID], row, 2);
            // A sale to a client without this copayer, which must not show in its tables.
            await SellAsync(await Till.NewClientAsync(), row, 1);

            var recent = await new CopayerApiRepository(Till.Http).GetRecentTransactions(copayer);
            var all = await new CopayerApiRepository(Till.Http).GetAllTransactions(copayer);

            foreach (var table in new[] { recent, all })
            {
                var line = Assert.Single(table.Rows.Cast<DataRow>());
                Assert.Equal((sale.ID, "Sale", covered.Name, 30m), ((int)line["ID"], (string)line["TypeName"], (string)line["Party"], (decimal)line["TotalAmount"]));
            }
        }

        [Fact]
        public async Task ATransferIsMoneyOutOfOneAccountsHistoryAndIntoTheOther()
        {
            var session = await Till.SessionAsync();
            var transfer = new CashTransfer(session.HostUser.ID, Account("Cash"), Account("Bank"), session.Location, 35, "Original");
            Assert.True((await session.AddTransactionAsync(transfer)).Status);
            var repository = new CashAccountApiRepository(Till.Http);

            // The transfer of 35 shows as -35 in Cash and 35 in Bank.
            foreach (var (name, amount) in new[] { ("Cash", -35m), ("Bank", 35m) })
            {
                var account = (await repository.RetrieveAsync(Account(name).ID))!;
                // Rows[0] is expected to be the transfer, with a running balance equal to the
                // account's current balance read just before.
                var newest = (await repository.GetHistory(account.ID, DateTime.Today, DateTime.Now, 1, 50)).Rows[0];
                Assert.Equal((transfer.ID, "Transfer", amount, account.CurrentBalance), ((int)newest["ID"], (string)newest["Type"], (decimal)newest["Amount"], (decimal)newest["Balance"]));
                // A range eight to nine days back must hold nothing, which shows the history
                // filters by date.
                Assert.Empty((await repository.GetHistory(account.ID, DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-8), 1, 50)).Rows);
            }
        }

        [Fact]
        public async Task AnAddedLineCountsAndTheCountIsAppliedToTheInventory()
        {
            // A row of 10 counted as 7, and a second row of 5 that the document does not count
            // yet.
            var (document, first, second) = await CountAsync(10, 7, 5);
            var repository = new StockTakeDocumentApiRepository(Till.Http);
            var user = document.CreatedBy;

            // Adds a count of 4 for the second row to the saved document by its id; applying the
            // document then sets each row to its count, 7 and 4, instead of adding to it.
            Assert.True((await repository.AddItemsAsync(document.ID, [new StockItem(second, 4, user)])).Status);
            Assert.True((await repository.UpdateInventoryWithStockBalances(document)).Status);

            Assert.Equal((7m, 4m), (await Till.OnHandAsync(first), await Till.OnHandAsync(second)));
            // The added line raises the stored cost total by 4 at unit cost 10, i.e. 40.
            Assert.Equal(document.TotalValueAtCost + 4 * 10m, (await repository.RetrieveAsync(document.ID))!.TotalValueAtCost);
        }

        [Fact]
        public async Task AResetBeforeTheCountLeavesUncountedItemsAtNothing()
        {
            var (document, counted, uncounted) = await CountAsync(10, 6, 5);
            var repository = new StockTakeDocumentApiRepository(Till.Http);

            // The reset takes both new rows to 0; applying the count then lifts only the counted
            // row, to 6, and leaves the other at 0.
            Assert.True((await repository.ResetInventoryBalances()).Status);
            Assert.Equal((0m, 0m), (await Till.OnHandAsync(counted), await Till.OnHandAsync(uncounted)));
            Assert.True((await repository.UpdateInventoryWithStockBalances(document)).Status);

            Assert.Equal((6m, 0m), (await Till.OnHandAsync(counted), await Till.OnHandAsync(uncounted)));
        }

        [Fact]
        public async Task ADiscrepancyReportSetsEachCountAgainstTheRecordedStock()
        {
            // 12 counted against 10 recorded is a difference of 2; the extra row counted 4 of 4
            // gives 0.
            var (document, over, _) = await CountAsync(10, 12, 5);
            var exact = await Till.NewStockAsync("Exact", 4);
            document.Items.Add(new StockItem(exact, 4, document.CreatedBy));
            Assert.True((await new StockTakeDocumentApiRepository(Till.Http).UpdateAsync(document)).Status);

            var report = (await new StockDiscrepancyReportApiRepository(Till.Http).GenerateNewReportAsync(document))!;

            // ID 0 shows the report has not been stored; the net differences come from the one
            // over-count: 2 at cost 10 is 20 and 2 at price 15 is 30.
            Assert.Equal((0, "Admin", 20m, 30m), (report.ID, report.StockSupervisor, report.NetDifferenceCost, report.NetDifferenceSale));
            Assert.Equal(new[] { (over.ID, 12m, 2m), (exact.ID, 4m, 0m) },
                report.ReportItems.Select(x => (x.InventoryItem.ID, x.ActualStockBalance, x.DifferenceInQuantity)));
        }

        /// <summary>
        /// Two new rows holding the given quantities, and a saved stock take counting the first.
        /// </summary>
        private static async Task<(StockTakeDocument Document, Fensatix.Core.Inventory Counted, Fensatix.Core.Inventory Other)> CountAsync(decimal onHand, decimal counted, decimal otherOnHand)
        {
            var session = await Till.SessionAsync();
            var first = await Till.NewStockAsync("Counted", onHand);
            var other = await Till.NewStockAsync("Shelf", otherOnHand);
            var user = ApplicationUserApiRepository.AllById[session.HostUser.ID];
            var document = new StockTakeDocument { CreatedBy = user };
            document.Items.Add(new StockItem(first, counted, user));
            // The cost total is taken from the lines so later checks can compare against it.
            document.TotalValueAtCost = document.Items.Sum(x => x.TotalCost);
            document.Participants.Add(user);
            Assert.True((await new StockTakeDocumentApiRepository(Till.Http).SaveAsync(document)).Status);
            return (document, first, other);
        }

        [Fact]
        public async Task TheDaySummaryTakesInAPendingSaleAndThenItsCashReceipt()
        {
            var session = await Till.SessionAsync();
            // Each call builds a fresh summary from midnight to now and fills it from the server,
            // so before, pending and paid are separate snapshots.
            async Task<ActivitySummary> DayAsync()
            {
                var summary = new ActivitySummary(DateTime.Today, DateTime.Now, null);
                await ActivitySummaryApiRepository.RestoreTransactionsAsync(summary);
                return summary;
            }
            var before = await DayAsync();

            var sale = await SellAsync(await Till.NewClientAsync(), await Till.NewStockAsync("Tea", 10), 2);
            var pending = await DayAsync();
            // Pays the full 30 (2 at price 15) into the Cash account.
            Assert.True((await PaymentRouter.PayAsync(sale, 30, Account("Cash"))).Status);
            var paid = await DayAsync();

            // Unpaid, the sale adds its 30 to credits; once paid, credits return to where they
            // started and cash receipts and cash at hand each rise by 30.
            Assert.Equal(before.TotalCredits + 30, pending.TotalCredits);
            Assert.Equal((before.TotalCredits, before.TotalCashReceipts + 30, before.CashAtHandBalance + 30),
                (paid.TotalCredits, paid.TotalCashReceipts, paid.CashAtHandBalance));
        }

        [Fact]
        public async Task ARecurringSaleRaisesANewSaleUntilItsTotalIsReached()
        {
            var row = await Till.NewStockAsync("Refill", 10);
            var sale = await SellAsync(await Till.NewClientAsync(), row, 2);
            var repository = new RecurringSaleApiRepository(Till.Http);
            // A TotalNumber of 1 allows one raised sale before the schedule is done.
            var schedule = new RecurringSale(sale) { AssociatedUser = sale.AssociatedUser, Frequency = 30, TotalNumber = 1 };
            Assert.True((await repository.SaveAsync(schedule)).Status);

            var active = (await repository.GetActiveAsync()).Single(x => x.ID == schedule.ID);
            var raised = await repository.RaiseNew(active.Sale);

            Assert.True(raised.Status, raised.Response);
            // The first sale's 2 and the raised sale's 2 leave 6 of 10, and reaching the total
            // takes the schedule off the active list.
            Assert.Equal(6m, await Till.OnHandAsync(row));
            Assert.DoesNotContain(schedule.ID, (await repository.GetActiveAsync()).Select(x => x.ID));
        }

        /// <summary>Pumps the window thread's messages until the condition holds or ten seconds pass.</summary>
        private static void Pump(Func<bool> done)
        {
            // On timeout the loop just returns, leaving the caller's next step to fail.
            var until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                // Runs queued window messages, including continuations posted to the window
                // context; the short sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}

/*
 * Saves a stock-take document counting one new row, changes its count, and checks the stored copy
 * and the full document list; then saves, changes and reads back a discrepancy report made on that
 * document. Deletion order is checked too: deleting the document fails while its report exists,
 * succeeds once the report is gone, and afterwards neither reads back.
 */
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core.StockTaking;
using Xunit;

namespace MelveRo.Tests.ClientApi
{
    /// <summary>
    /// Stock-take documents and the discrepancy reports made on them: saved, read back, changed,
    /// listed and deleted.
    /// </summary>
    [Collection("Server")]
    public class StockTakeTests
    {
        [Fact]
        public async Task AStockTakeAndItsReportAreSavedReadChangedListedAndDeleted()
        {
            var session = await Till.SessionAsync();
            // The user from the cache serves as creator, counter and participant, so one ID is
            // expected in all three places.
            var admin = ApplicationUserApiRepository.AllById[session.HostUser.ID];
            var row = await Till.NewStockAsync("Counted", 10);
            var documents = new StockTakeDocumentApiRepository(Till.Http);
            var reports = new StockDiscrepancyReportApiRepository(Till.Http);
            // The totals are set by hand; the read-back check expects the cost total still at 80
            // after the count changes from 8 to 9.
            var document = new StockTakeDocument { CreatedBy = admin, TotalValueAtCost = 80, TotalValueAtSale = 120 };
            document.Items.Add(new StockItem(row, 8, admin));
            document.Participants.Add(admin);

            Assert.True((await documents.SaveAsync(document)).Status);
            document.Items[0].Quantity = 9;
            Assert.True((await documents.UpdateAsync(document)).Status);

            var read = (await documents.RetrieveAsync(document.ID))!;
            // The update must have replaced the count of 8 with 9 on the single stored line.
            Assert.Equal((row.ID, 9m, admin.ID, 80m), (read.Items.Single().InventoryItem.ID, read.Items.Single().Quantity, read.Participants.Single().ID, read.TotalValueAtCost));
            Assert.Contains(document.ID, (await documents.Load_StockDocsAsync())!.Select(d => d.ID));

            // The last two figures of the report line match the net cost and sale differences, -10
            // and -15, checked after the read-back.
            var report = new StockDiscrepancyReport(document, [new DiscrepancyReportItem(row, 9, -1, -10, -15)]) { StockSupervisor = "Ann" };
            Assert.True((await reports.SaveAsync(report)).Status);
            report.StockSupervisor = "Ben";
            Assert.True((await reports.UpdateAsync(report)).Status);

            var stored = (await reports.RetrieveAsync(report.ID))!;
            Assert.Equal(("Ben", document.ID, -10m, -15m), (stored.StockSupervisor, stored.StockTake.ID, stored.NetDifferenceCost, stored.NetDifferenceSale));
            Assert.Equal(row.ID, stored.ReportItems.Single().InventoryItem.ID);
            Assert.Contains(report.ID, (await reports.Load_ReportsAsync())!.Select(r => r.ID));

            // Must fail while a report made on the document still exists; the same call succeeds
            // once the report is deleted.
            Assert.False((await documents.DeleteAsync(document.ID)).Status);
            Assert.True((await reports.DeleteAsync(report.ID)).Status);
            Assert.True((await documents.DeleteAsync(document.ID)).Status);
            Assert.Null(await reports.RetrieveAsync(report.ID));
            Assert.Null(await documents.RetrieveAsync(document.ID));
        }
    }
}

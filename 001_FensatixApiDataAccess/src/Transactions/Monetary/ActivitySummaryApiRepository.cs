using System.Net.Http.Json;
using Microsoft.Data.Sqlite;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core;

namespace Fensatix.ApiDataAccess.Transactions.Monetary;

/// <summary>
/// Fills activity summaries from the web service rather than from a session's own history.
/// </summary>
public class ActivitySummaryApiRepository
{
    /// <summary>
    /// Puts into the summary the figures of the day's transactions at the current session's
    /// location, whichever session made them: the sales, receipts, refunds, supplier and expense
    /// payments and cash transfers dated from midnight until now. A kind whose request fails
    /// counts as none.
    /// </summary>
    public static async Task RestoreTransactionsAsync(ActivitySummary activitySummary)
    {
        var http = ApiClientProvider.HttpClient;
        var (from, to) = (DateTime.Today, DateTime.Now);

        var transactions = new List<BusinessTransaction>();
        // One page as large as it gets holds every sale of the day.
        transactions.AddRange((await new SaleApiRepository(http).GetManyAsync(from, to, 1, int.MaxValue))?.Transactions ?? []);
        transactions.AddRange(await new ReceiptApiRepository(http).GetManyAsync(from, to) ?? []);
        transactions.AddRange(await new CustomerPaymentApiRepository(http).GetManyAsync(from, to) ?? []);
        transactions.AddRange(await new SupplierPaymentApiRepository(http).GetManyAsync(from, to) ?? []);
        transactions.AddRange(await new ExpensePaymentApiRepository(http).GetManyAsync(from, to) ?? []);
        transactions.AddRange(await new CashTransferApiRepository(http).GetManyAsync(from, to) ?? []);

        var day = new ActivitySummary(from, to, transactions.Where(x => x.LocationId == ActivitySession.CurrentSession.Location.ID).ToList());
        activitySummary.CashAtHandBalance = day.CashAtHandBalance;
        activitySummary.CashAtBankBalance = day.CashAtBankBalance;
        activitySummary.TotalCashReceipts = day.TotalCashReceipts;
        activitySummary.TotalBankReceipts = day.TotalBankReceipts;
        activitySummary.TotalCashPayments = day.TotalCashPayments;
        activitySummary.TotalBankPayments = day.TotalBankPayments;
        activitySummary.TotalCashTransfer = day.TotalCashTransfer;
        activitySummary.TotalBankTransfer = day.TotalBankTransfer;
        activitySummary.TotalCredits = day.TotalCredits;
        activitySummary.CashExpenses = day.CashExpenses;
        activitySummary.BankExpenses = day.BankExpenses;
        activitySummary.TotalDiscounts = day.TotalDiscounts;
    }
}

/*
 * Checks how money leaves and moves between the till's cash accounts: paying a supplier for a
 * purchase, paying an expense, and transferring between accounts. It also checks the lists of
 * today's sales and receipts. Balances are read from the server before and after each action, and
 * the asserts compare differences, so results do not depend on what other tests left in the shared
 * accounts. Payments go through PaymentRouter, and the tests take the session's
 * TransactionHistory[0] as the payment just made.
 */
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;
using Xunit;

namespace MelveRo.Tests.ClientApi
{
    /// <summary>
    /// Money out of the till: paying a supplier, an expense, moving cash between accounts, and
    /// the date-range lists of sales and receipts.
    /// </summary>
    [Collection("Server")]
    public class MoneyTests
    {
        /// <summary>
        /// The cached account only identifies the account. Single throws unless exactly one account
        /// has the name, and balances come from BalanceAsync instead.
        /// </summary>
        private static CashAccount Account(string name) => CashAccountApiRepository.All.Single(a => a.Name == name);

        /// <summary>
        /// Reads the account back from the server, so the balance is the server's current figure
        /// rather than the cached one.
        /// </summary>
        private static async Task<decimal> BalanceAsync(CashAccount account) =>
            (await new CashAccountApiRepository(Till.Http).RetrieveAsync(account.ID))!.CurrentBalance;

        /// <summary>A new supplier and a pending purchase from it of flour at cost 10 a unit, added to the till session.</summary>
        private static async Task<(ActivitySession Session, SupplierApiRepository Suppliers, Supplier Supplier, Purchase Purchase)> NewPendingPurchaseAsync(decimal quantity)
        {
            var session = await Till.SessionAsync();
            var suppliers = new SupplierApiRepository(Till.Http);
            var supplier = new Supplier(Till.Unique("Supplier"), session.HostUser.ID);
            Assert.True((await suppliers.SaveAsync(supplier)).Status);
            // The supplier cache is refreshed so that the purchase is built from the cached
            // supplier.
            await suppliers.RefreshAsync();
            var purchase = new Purchase(SupplierApiRepository.AllById[supplier.ID], session.HostUser.ID, session.Location);
            // A new flour row with nothing on hand is bought in the given quantity: 4 units make
            // 40, and 50 units make 500.
            purchase.CartItems.Add(new CartItem(await Till.NewStockAsync("Flour", 0), quantity));
            Assert.True((await session.AddTransactionAsync(purchase)).Status);
            return (session, suppliers, supplier, purchase);
        }

        /// <summary>
        /// Putting the 4-unit purchase (40) on credit raises what the supplier is owed to 40.
        /// Paying 40 from Cash then brings that to 0, takes 40 from Cash and closes the purchase.
        /// </summary>
        [Fact]
        public async Task ACreditPurchasePaidThroughPaymentRouterSettlesTheSupplierAndShowsInItsHistory()
        {
            var (session, suppliers, supplier, purchase) = await NewPendingPurchaseAsync(4);
            var cashBefore = await BalanceAsync(Account("Cash"));

            var credit = await session.AddCreditTransactionAsync(purchase);

            Assert.True(credit.Status, credit.Response);
            Assert.Equal(40m, (await suppliers.RetrieveAsync(supplier.ID))!.CurrentBalance);

            var paid = await PaymentRouter.PayAsync(purchase, 40, supplier, Account("Cash"));

            Assert.True(paid.Status, paid.Response);
            Assert.Equal((0m, cashBefore - 40), ((await suppliers.RetrieveAsync(supplier.ID))!.CurrentBalance, await BalanceAsync(Account("Cash"))));
            Assert.Equal(InvoiceStatus.Closed, (await new PurchaseApiRepository(Till.Http).RetrieveAsync(purchase.ID))!.Status);
            var history = (await new HistoryApiRepository(Till.Http).GetSupplierTransactionHistoryAsync(supplier.ID, 1, 10))!;
            // The supplier history runs newest first: the payment with running balance 0, then the
            // credit purchase at 40.
            Assert.Equal([(session.TransactionHistory[0].ID, 0m), (purchase.ID, 40m)], history.Select(h => (h.ID, h.RunningBalance)));
            Assert.Contains(session.TransactionHistory[0].ID, (await new SupplierPaymentApiRepository(Till.Http).GetManyAsync(DateTime.Today, DateTime.Today.AddDays(1))).Select(p => p.ID));
        }

        /// <summary>
        /// With no credit step, paying 200 of a 500 pending purchase (50 at 10) still leaves the
        /// supplier owed the remaining 300.
        /// </summary>
        [Fact]
        public async Task APartPaymentOfAPendingPurchaseLeavesTheSupplierOwedTheRest()
        {
            var (_, suppliers, supplier, purchase) = await NewPendingPurchaseAsync(50);

            var paid = await PaymentRouter.PayAsync(purchase, 200, supplier, Account("Cash"));

            Assert.True(paid.Status, paid.Response);
            Assert.Equal(300m, (await suppliers.RetrieveAsync(supplier.ID))!.CurrentBalance);
        }

        [Fact]
        public async Task AnExpensePaymentChargesTheExpenseFromTheAccount()
        {
            var session = await Till.SessionAsync();
            var expense = new Expense(Till.Unique("Fuel"), session.HostUser.ID) { AccountType = CashAccountType.Expense };
            Assert.True((await new ExpenseApiRepository(Till.Http).SaveAsync(expense)).Status);
            // The expense cache is reloaded from the server before the expense is handed to
            // PaymentRouter.
            await new ExpenseApiRepository(Till.Http).RefreshFromRemoteAsync();
            var bankBefore = await BalanceAsync(Account("Bank"));

            // Pays 12.5 from Bank with the explanation "generator", which must come back on the
            // stored payment.
            var paid = await PaymentRouter.PayAsync(12.5m, expense, Account("Bank"), "generator");

            Assert.True(paid.Status, paid.Response);
            var payment = Assert.IsType<ExpensePayment>(session.TransactionHistory[0]);
            // A new expense starts at 0, so after one payment its balance equals the amount paid.
            Assert.Equal(12.5m, (await new ExpenseApiRepository(Till.Http).RetrieveAsync(expense.ID))!.CurrentBalance);
            Assert.Equal(bankBefore - 12.5m, await BalanceAsync(Account("Bank")));
            var stored = (await new ExpensePaymentApiRepository(Till.Http).GetManyAsync(DateTime.Today, DateTime.Today.AddDays(1)))!.Single(p => p.ID == payment.ID);
            Assert.Equal((expense.ID, "generator"), (stored.Expense.ID, stored.Explanation));
        }

        /// <summary>
        /// Moving 50 from Cash to Bank lowers Cash and raises Bank by exactly 50, and the stored
        /// transfer names both accounts.
        /// </summary>
        [Fact]
        public async Task ACashTransferMovesMoneyBetweenAccounts()
        {
            var session = await Till.SessionAsync();
            var (cashBefore, bankBefore) = (await BalanceAsync(Account("Cash")), await BalanceAsync(Account("Bank")));
            var transfer = new CashTransfer(session.HostUser.ID, Account("Cash"), Account("Bank"), session.Location, 50, "Original");

            var moved = await session.AddTransactionAsync(transfer);

            Assert.True(moved.Status, moved.Response);
            Assert.Equal((cashBefore - 50, bankBefore + 50), (await BalanceAsync(Account("Cash")), await BalanceAsync(Account("Bank"))));
            var stored = (await new CashTransferApiRepository(Till.Http).RetrieveAsync(transfer.ID))!;
            Assert.Equal(("Cash", "Bank", 50m), (stored.Account.Name, stored.ToAccount.Name, stored.TotalAmount));
            Assert.Contains(transfer.ID, (await new CashTransferApiRepository(Till.Http).GetManyAsync(DateTime.Today, DateTime.Today.AddDays(1)))!.Select(t => t.ID));
        }

        /// <summary>
        /// Two sales of salt to one client, of 1 and 2 units at 15, add 2 transactions, 45 in
        /// takings and 15 in profit to today's summary. Only the 2-unit sale is paid, with 30 from
        /// Cash.
        /// </summary>
        [Fact]
        public async Task TheSalesListTotalsTheRangeAndPagesItWhileReceiptsListByDate()
        {
            var session = await Till.SessionAsync();
            var sales = new SaleApiRepository(Till.Http);
            var (from, to) = (DateTime.Today, DateTime.Today.AddDays(1));
            // Today's figures before the sales, asked for with 1, 1 so that a page holds a single
            // sale.
            var before = (await sales.GetManyAsync(from, to, 1, 1))!;
            var row = await Till.NewStockAsync("Salt", 10);
            var client = await Till.NewClientAsync();
            // Holds null only until the loop assigns it. Afterwards it is the 2-unit sale.
            Sale last = null!;
            foreach (var quantity in new[] { 1m, 2m })
            {
                last = new Sale(client, session.HostUser.ID, session.Location);
                last.CartItems.Add(new CartItem(row, quantity));
                Assert.True((await session.AddTransactionAsync(last)).Status);
            }
            Assert.True((await PaymentRouter.PayAsync(last, 30, Account("Cash"))).Status);

            var after = (await sales.GetManyAsync(from, to, 1, 1))!;

            // The summary totals cover the whole range even though the page returns only one sale.
            Assert.Equal((before.NumberOfTransactions + 2, before.TotalOfTransactions + 45, before.Profit + 15),
                (after.NumberOfTransactions, after.TotalOfTransactions, after.Profit));
            // That one sale is the latest, so the list runs newest first.
            Assert.Equal(last.ID, Assert.Single(after.Transactions).ID);
            // A range of days in the past returns an empty page.
            Assert.Empty((await sales.GetManyAsync(from.AddDays(-9), from.AddDays(-8), 1, 10))!.Transactions);
            // The receipt for the payment, found by id among today's receipts, names the client
            // and the 30 paid (2 units at 15).
            var receipt = (await new ReceiptApiRepository(Till.Http).GetManyAsync(from, to))!.Single(r => r.ID == session.TransactionHistory[0].ID);
            Assert.Equal((client.ID, 30m), (receipt.Customer.ID, receipt.TotalAmount));
        }
    }
}

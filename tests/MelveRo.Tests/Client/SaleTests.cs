/*
 * Exercises selling at the till against the server through a shared session. SellAsync saves a
 * one-line sale, which the tests then pay through PaymentRouter in two parts, put on credit, or
 * set against goods brought back and refunded. Each test checks the session's local lists
 * (PendingTransactions, Queue, TransactionHistory) as well as what the server reads back:
 * statuses, stock on hand, and client and Cash balances. Sale lines here are priced at 15 a unit,
 * so 3 units make 45 and 2 units make 30.
 */
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using Fensatix.Core.DTO.Transactions.Inventory;
using Xunit;

namespace MelveRo.Tests.ClientApi
{
    /// <summary>
    /// Selling at the till: a sale saved through the session, paid through PaymentRouter, put on
    /// credit, and goods brought back and refunded.
    /// </summary>
    [Collection("Server")]
    public class SaleTests
    {
        /// <summary>
        /// Fails the test at once, with the server's response as the message, if the sale is
        /// refused.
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

        private static async Task<decimal> ClientBalanceAsync(Fensatix.Core.Client client) =>
            (await new ClientApiRepository(Till.Http).RetrieveAsync(client.ID))!.CurrentBalance;

        /// <summary>
        /// Finds the Cash account's id in the cache, then reads its balance from the server.
        /// </summary>
        private static async Task<decimal> CashBalanceAsync() =>
            (await new CashAccountApiRepository(Till.Http).RetrieveAsync(CashAccountApiRepository.All.Single(a => a.Name == "Cash").ID))!.CurrentBalance;

        /// <summary>
        /// Selling 3 of 20 soap gives the sale a server id and leaves it pending as the newest
        /// history entry. It reads back as one line at 15 totalling 45 and leaves 17 on hand.
        /// </summary>
        [Fact]
        public async Task ASaleIsSavedWithItsLinesReadBackAndTakesItsStock()
        {
            var session = await Till.SessionAsync();
            var row = await Till.NewStockAsync("Soap", 20);

            var sale = await SellAsync(await Till.NewClientAsync(), row, 3);

            Assert.True(sale.ID > 0);
            Assert.Contains(sale, session.PendingTransactions);
            Assert.Same(sale, session.TransactionHistory[0]);
            var stored = (await new SaleApiRepository(Till.Http).RetrieveAsync(sale.ID))!;
            var line = Assert.Single(stored.CartItems);
            Assert.Equal((row.ID, 3m, 15m, 45m, InvoiceStatus.Pending), (line.Item.ID, line.Quantity, line.UnitPrice, stored.TotalAmount, stored.Status));
            Assert.Equal(17m, await Till.OnHandAsync(row));
        }

        [Fact]
        public async Task PaymentRouterTakesPartThenTheRestAndTheSaleLeavesTheQueue()
        {
            var session = await Till.SessionAsync();
            var client = await Till.NewClientAsync();
            var sale = await SellAsync(client, await Till.NewStockAsync("Rice", 10), 3);
            var (clientBefore, cashBefore) = (await ClientBalanceAsync(client), await CashBalanceAsync());
            // The queue is refilled from the server, and the payments use the queued object rather
            // than the one SellAsync returned.
            await session.RefreshCashierQueue(Till.Http);
            var queued = (Sale)session.Queue.Single(q => q is Sale s && s.ID == sale.ID);
            var cash = CashAccountApiRepository.All.Single(a => a.Name == "Cash");

            var part = await PaymentRouter.PayAsync(queued, 20, cash);

            Assert.True(part.Status, part.Response);
            Assert.Contains(queued, session.Queue);
            // The part payment lowers the client's balance by 20 while the sale stays in the
            // queue.
            Assert.Equal(clientBefore - 20, await ClientBalanceAsync(client));

            var rest = await PaymentRouter.PayAsync(queued, 25, cash);

            Assert.True(rest.Status, rest.Response);
            Assert.DoesNotContain(queued, session.Queue);
            Assert.DoesNotContain(sale, session.PendingTransactions);
            Assert.IsType<Receipt>(session.TransactionHistory[0]);
            // Once the remaining 25 closes the 45 sale, the client's balance is back where it
            // started and Cash has gained the full 45.
            Assert.Equal((clientBefore, cashBefore + 45), (await ClientBalanceAsync(client), await CashBalanceAsync()));
            Assert.Equal(InvoiceStatus.Closed, (await new SaleApiRepository(Till.Http).RetrieveAsync(sale.ID))!.Status);
        }

        /// <summary>
        /// Putting a 2-unit sale (30) on credit marks it CreditSale, takes it out of the queue and
        /// leaves the new client owing 30. The client's history shows that one sale with running
        /// balance 30.
        /// </summary>
        [Fact]
        public async Task ACreditSaleRaisesTheClientBalanceAndShowsInItsHistory()
        {
            var session = await Till.SessionAsync();
            var client = await Till.NewClientAsync();
            var sale = await SellAsync(client, await Till.NewStockAsync("Sugar", 10), 2);
            await session.RefreshCashierQueue(Till.Http);

            var credit = await session.AddCreditTransactionAsync(sale);

            Assert.True(credit.Status, credit.Response);
            Assert.Equal(InvoiceStatus.CreditSale, sale.Status);
            Assert.DoesNotContain(sale, session.Queue);
            Assert.Equal(30m, await ClientBalanceAsync(client));
            var history = (await new HistoryApiRepository(Till.Http).GetCustomerTransactionHistoryAsync(client.ID, 1, 10))!;
            var row = Assert.Single(history);
            Assert.Equal((sale.ID, "Sale", 30m, 30m), (row.ID, row.TypeName, row.TotalAmount, row.RunningBalance));
        }

        /// <summary>
        /// Taking 2 units back raises stock from 10 to 12. Once the return is approved and the
        /// queue refreshed, the queued return is refunded 30 from Cash, leaves the queue and is
        /// marked Completed.
        /// </summary>
        [Fact]
        public async Task AnApprovedReturnIsRefundedAndLeavesTheQueue()
        {
            var session = await Till.SessionAsync();
            var client = await Till.NewClientAsync();
            var row = await Till.NewStockAsync("Milk", 10);
            var returns = new ReturnsIn(client, session.HostUser.ID, session.Location);
            returns.CartItems.Add(new CartItem(row, 2));
            var saved = await session.AddTransactionAsync(returns);
            Assert.True(saved.Status, saved.Response);
            Assert.Equal(12m, await Till.OnHandAsync(row));

            var approved = await new ReturnsInApiRepository(Till.Http).ApproveAsync(returns);
            await session.RefreshCashierQueue(Till.Http);
            var queued = (ReturnsIn)session.Queue.Single(q => q is ReturnsIn r && r.ID == returns.ID);
            Assert.True(approved.Status);
            // The Approved status is read from the queued copy the server sent back, not from the
            // local returns object.
            Assert.Equal(RefundStatus.Approved, queued.Status);
            var cashBefore = await CashBalanceAsync();

            var refund = await PaymentRouter.PayAsync(queued, 30, client, CashAccountApiRepository.All.Single(a => a.Name == "Cash"));

            Assert.True(refund.Status, refund.Response);
            Assert.DoesNotContain(queued, session.Queue);
            Assert.Equal(cashBefore - 30, await CashBalanceAsync());
            Assert.Equal(RefundStatus.Completed, (await new ReturnsInApiRepository(Till.Http).RetrieveAsync(returns.ID)).Status);
            Assert.Contains(returns.ID, (await new ReturnsInApiRepository(Till.Http).GetManyAsync(DateTime.Today, DateTime.Today.AddDays(1))).Select(r => r.ID));
            // The refund is stored as a customer payment and is the session's newest transaction.
            Assert.Contains(session.TransactionHistory[0].ID, (await new CustomerPaymentApiRepository(Till.Http).GetManyAsync(DateTime.Today, DateTime.Today.AddDays(1)))!.Select(p => p.ID));
        }
    }
}

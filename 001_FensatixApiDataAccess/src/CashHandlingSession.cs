/*
 * Extension methods on ActivitySession that total its in-memory TransactionHistory and keep that
 * list in step with the backend API. The totals filter the history by transaction type and by
 * account type, Cash or EFT, and sum TotalAmount; the balance methods combine those totals. The
 * add and remove methods first call the repository for the transaction's type through the shared
 * ApiClientProvider client. Only when the response reports success do they change
 * TransactionHistory, PendingTransactions and Queue and raise the session's notifications. The
 * UI's view of the session therefore changes only after the backend has accepted the change.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;

namespace Fensatix.ApiDataAccess
{
    public static class CashHandlingSession
    {
        #region Public Api Methods

        /// <summary>
        /// Overall balance across both account types; transfers are left out because they only move
        /// money between accounts. Example: receipts of 500 and payments of 200 give 300.
        /// </summary>
        public static decimal CashBalance(this ActivitySession activitySession)
        {

            return activitySession.TotalReceipts() - activitySession.TotalPayments();
        }

        /// <summary>
        /// Cash-drawer balance: cash receipts, less cash payments, less the net cash transfer.
        /// TotalCashTransfer is positive for money moved out of cash, so subtracting it lowers the
        /// balance; money moved into cash comes back as a negative and raises it.
        /// </summary>
        public static decimal CashAtHandBalance(this ActivitySession activitySession)
        {
            return activitySession.TotalCashReceipts() - activitySession.TotalCashPayments() -
                activitySession.TotalCashTransfer();
        }

        /// <summary>
        /// Bank balance, built the same way as CashAtHandBalance but from EFT receipts, payments
        /// and transfers.
        /// </summary>
        public static decimal CashAtBankBalance(this ActivitySession activitySession)
        {
            return activitySession.TotalBankReceipts() - activitySession.TotalBankPayments() -
                activitySession.TotalBankTransfer();
        }

        /// <summary>
        /// Receipts paid into a Cash account; TotalBankReceipts covers EFT, so a receipt on any
        /// other account type is in neither total.
        /// </summary>
        public static decimal TotalCashReceipts(this ActivitySession activitySession)
        {

            return activitySession.TransactionHistory.OfType<Receipt>().Where(x => x.Account.AccountType ==
               CashAccountType.Cash).Sum(x => x.TotalAmount);
        }

        public static decimal TotalBankReceipts(this ActivitySession activitySession)
        {

            return activitySession.TransactionHistory.OfType<Receipt>().Where(x => x.Account.AccountType ==
                CashAccountType.EFT).Sum(x => x.TotalAmount);
        }

        /// <summary>
        /// The six methods from here down split expense, customer and supplier payments by Cash or
        /// EFT account; the cash and bank totals below add them back together.
        /// </summary>
        public static decimal CashExpenses(this ActivitySession activitySession)
        {
            return activitySession.TransactionHistory.OfType<ExpensePayment>().Where(x => x.Account.AccountType ==
                CashAccountType.Cash).Sum(x => x.TotalAmount);
        }

        public static decimal BankExpenses(this ActivitySession activitySession)
        {
            return activitySession.TransactionHistory.OfType<ExpensePayment>().Where(x => x.Account.AccountType ==
                CashAccountType.EFT).Sum(x => x.TotalAmount);
        }

        /// <summary>
        /// CustomerPayment entries are counted as refunds paid out to customers.
        /// </summary>
        public static decimal CashRefunds(this ActivitySession activitySession)
        {
            return activitySession.TransactionHistory.OfType<CustomerPayment>().Where(x => x.Account.AccountType ==
                CashAccountType.Cash).Sum(x => x.TotalAmount);
        }

        public static decimal BankRefunds(this ActivitySession activitySession)
        {
            return activitySession.TransactionHistory.OfType<CustomerPayment>().Where(x => x.Account.AccountType ==
                CashAccountType.EFT).Sum(x => x.TotalAmount);
        }

        /// <summary>
        /// SupplierPayment entries are counted as purchase spending.
        /// </summary>
        public static decimal CashPurchase(this ActivitySession activitySession)
        {
            return activitySession.TransactionHistory.OfType<SupplierPayment>().Where(x => x.Account.AccountType ==
                CashAccountType.Cash).Sum(x => x.TotalAmount);
        }

        public static decimal BankPurchase(this ActivitySession activitySession)
        {
            return activitySession.TransactionHistory.OfType<SupplierPayment>().Where(x => x.Account.AccountType ==
                CashAccountType.EFT).Sum(x => x.TotalAmount);
        }

        /// <summary>
        /// Counts every Receipt in the history, whatever its account type.
        /// </summary>
        public static decimal TotalReceipts(this ActivitySession activitySession)
        {
            return activitySession.TransactionHistory.OfType<Receipt>().Sum(x => x.TotalAmount);
        }

        /// <summary>
        /// Returns zero when TransactionHistory is null. The exact GetType comparison counts only
        /// these three classes; a subclass of one of them is left out, unlike in the OfType filters
        /// above.
        /// </summary>
        public static decimal TotalPayments(this ActivitySession activitySession)
        {
            if (activitySession.TransactionHistory != null)
            {
                var total = decimal.Zero;
                for (int i = 0; i < activitySession.TransactionHistory.Count; i++)
                {
                    if (activitySession.TransactionHistory[i].GetType() == typeof(CustomerPayment) ||
                        activitySession.TransactionHistory[i].GetType() == typeof(ExpensePayment) ||
                        activitySession.TransactionHistory[i].GetType() == typeof(SupplierPayment))
                    {
                        total += activitySession.TransactionHistory[i].TotalAmount;
                    }
                }

                return total;
            }

            return decimal.Zero;
        }

        /// <summary>
        /// Sum of the three cash-side payment totals; TotalBankPayments is the same for EFT.
        /// </summary>
        public static decimal TotalCashPayments(this ActivitySession activitySession)
        {
            return activitySession.CashRefunds() + activitySession.CashPurchase() + activitySession.CashExpenses();
        }

        public static decimal TotalBankPayments(this ActivitySession activitySession)
        {
            return activitySession.BankRefunds() + activitySession.BankPurchase() + activitySession.BankExpenses();
        }

        /// <summary>
        /// Net money moved out of cash accounts. An outgoing transfer adds, an incoming one
        /// subtracts. A transfer whose both ends are Cash takes only the first branch and counts
        /// once. Example: 100 moved from cash to bank gives +100 here and -100 in
        /// TotalBankTransfer. Cash at hand then falls by 100 and cash at bank rises by 100. Returns
        /// zero when TransactionHistory is null.
        /// </summary>
        public static decimal TotalCashTransfer(this ActivitySession activitySession)
        {
            if (activitySession.TransactionHistory != null)
            {
                var total = decimal.Zero;
                for (int i = 0; i < activitySession.TransactionHistory.Count; i++)
                {
                    if (activitySession.TransactionHistory[i] is CashTransfer transfer)
                    {
                        if (transfer.Account.AccountType == CashAccountType.Cash)
                        {
                            total += transfer.TotalAmount;
                        }
                        else if (transfer.ToAccount.AccountType == CashAccountType.Cash)
                        {
                            total -= transfer.TotalAmount;
                        }
                    }
                }

                return total;
            }

            return decimal.Zero;
        }

        /// <summary>
        /// Mirror of TotalCashTransfer for EFT accounts: outgoing EFT transfers add, incoming ones
        /// subtract.
        /// </summary>
        public static decimal TotalBankTransfer(this ActivitySession activitySession)
        {
            if (activitySession.TransactionHistory != null)
            {
                var total = decimal.Zero;
                for (int i = 0; i < activitySession.TransactionHistory.Count; i++)
                {
                    if (activitySession.TransactionHistory[i] is CashTransfer transfer)
                    {
                        if (transfer.Account.AccountType == CashAccountType.EFT)
                        {
                            total += transfer.TotalAmount;
                        }
                        else if (transfer.ToAccount.AccountType == CashAccountType.EFT)
                        {
                            total -= transfer.TotalAmount;
                        }
                    }
                }

                return total;
            }

            return decimal.Zero;
        }

        /// <summary>
        /// Outstanding credit: the unpaid Balance, not the TotalAmount, of each Sale still marked
        /// Pending.
        /// </summary>
        public static decimal TotalCredits(this ActivitySession activitySession)
        {
            return activitySession.TransactionHistory.OfType<Sale>().Where(x => x.Status == InvoiceStatus.Pending).Sum(x => x.Balance);
        }

        /// <summary>
        /// Saves the transaction through the repository for its type, then records it in the
        /// session. The result is null when the transaction is none of the five handled types,
        /// because feedback stays null.
        /// </summary>
        public static async Task<FensatixResponse> AddTransactionAsync(this ActivitySession activitySession, MonetaryTransaction transaction)
        {
            // A positive ID means the record already exists, so the repository save is skipped and
            // the transaction goes straight into the history.
            if (transaction.ID > 0)
            {
                // Inserting at index 0 keeps the newest entries at the top of the history.
                activitySession.TransactionHistory.Insert(0, transaction);
                activitySession.NotifyTransactionAdded(transaction);
                return new FensatixResponse(true, "Success");
            }

            FensatixResponse feedback = null;

            if (transaction is Receipt receipt1)
            {
                var repo = new ReceiptApiRepository(ApiClientProvider.HttpClient);
                feedback = await repo.SaveAsync(receipt1);
            }
            else if (transaction is CashTransfer cashTransfer1)
            {
                var repo = new CashTransferApiRepository(ApiClientProvider.HttpClient);
                feedback = await repo.SaveAsync(cashTransfer1);
            }
            else if (transaction is CustomerPayment customerPayment)
            {
                var repo = new CustomerPaymentApiRepository(ApiClientProvider.HttpClient);
                feedback = await repo.SaveAsync(customerPayment);
            }
            else if (transaction is SupplierPayment supplierPayment)
            {
                var repo = new SupplierPaymentApiRepository(ApiClientProvider.HttpClient);
                feedback = await repo.SaveAsync(supplierPayment);
            }
            else if (transaction is ExpensePayment expensePayment)
            {
                var repo = new ExpensePaymentApiRepository(ApiClientProvider.HttpClient);
                feedback = await repo.SaveAsync(expensePayment);
            }

            // The history is updated only after a non-null, successful response. A failed save
            // leaves the session unchanged and returns the repository's response as it is.
            if (feedback != null)
            {
                if (feedback.Status)
                {
                    activitySession.TransactionHistory.Insert(0, transaction);

                    if (transaction is Receipt receipt)
                    {
                        // The linked document leaves PendingTransactions and Queue only once it no
                        // longer reports IsPending. A part payment therefore leaves it waiting for
                        // further receipts.
                        if (receipt.AssociatedSale != null && !receipt.AssociatedSale.IsPending)
                        {
                            activitySession.PendingTransactions.Remove(receipt.AssociatedSale);
                            activitySession.Queue.Remove(receipt.AssociatedSale);
                        }
                    }
                    else if (transaction is CustomerPayment customerPayment)
                    {
                        if (customerPayment.AssociatedReturnsIn != null && !customerPayment.AssociatedReturnsIn.IsPending)
                        {
                            activitySession.PendingTransactions.Remove(customerPayment.AssociatedReturnsIn);
                            activitySession.Queue.Remove(customerPayment.AssociatedReturnsIn);
                        }
                    }
                    else if (transaction is SupplierPayment supplierPayment)
                    {
                        if (supplierPayment.Purchase != null && !supplierPayment.Purchase.IsPending)
                        {
                            activitySession.PendingTransactions.Remove(supplierPayment.Purchase);
                            activitySession.Queue.Remove(supplierPayment.Purchase);
                        }
                    }

                    activitySession.NotifyTransactionAdded(transaction);
                }
            }

            return feedback;
        }

        /// <summary>
        /// Marks a Sale or a Purchase as bought or sold on credit. Any other type returns a failure
        /// response without calling the API.
        /// </summary>
        public static async Task<FensatixResponse> AddCreditTransactionAsync(this ActivitySession activitySession, IPayableTransaction transaction)
        {

            if (transaction is Sale salesOrder)
            {
                var repo = new SaleApiRepository(ApiClientProvider.HttpClient);
                var feedback = await repo.MarkAsCreditAsync(salesOrder);
                if (feedback.Status)
                {
                    // First throws if no Sale with this ID is in the history, so the sale must
                    // already be listed there. Its entry is swapped in place for the updated
                    // object so it keeps its position.
                    var index = activitySession.TransactionHistory.IndexOf(activitySession.TransactionHistory.Where(x => x.GetType() ==
                    typeof(Sale) && x.ID == salesOrder.ID).First());
                    activitySession.TransactionHistory.RemoveAt(index);
                    activitySession.TransactionHistory.Insert(index, salesOrder);
                    activitySession.Queue.Remove(salesOrder);
                    activitySession.NotifyTransactionAdded(salesOrder);
                    return new FensatixResponse(true, "Success");
                }
                return feedback;
            }
            else if (transaction is Purchase purchase)
            {
                // The status is set to Pending before the call, so the purchase object is already
                // Pending even if the backend rejects it.
                purchase.Status = InvoiceStatus.Pending;
                var repo = new PurchaseApiRepository(ApiClientProvider.HttpClient);
                var feedback = await repo.MarkAsCreditAsync(purchase);
                if (feedback.Status)
                {
                    // Unlike a sale, the purchase is added as a new entry at the top of the
                    // history rather than swapped in place.
                    activitySession.TransactionHistory.Insert(0, purchase);
                    activitySession.Queue.Remove(purchase);
                    activitySession.NotifyTransactionAdded(purchase);
                    return new FensatixResponse(true, "Success");
                }

                return feedback;
            }

            return new FensatixResponse(false, "Not Applicable!");
        }

        /// <summary>
        /// Splits a sale into a paid part, the receipt, and an unpaid part recorded as credit.
        /// </summary>
        public static async Task<FensatixResponse> AddPartPaidPartCreditTransactionAsync(this ActivitySession activitySession, Sale sale, Receipt receipt)
        {
            //Save Receipt First Then Create Partial Sale
            var repo = new ReceiptApiRepository(ApiClientProvider.HttpClient);
            var feedback = await repo.SaveAsync(receipt);
            if (feedback.Status)
            {
                // Marking the sale as credit happens only after the receipt has been saved. If it
                // fails, the receipt is deleted again so no payment stays without its sale.
                var feedback2 = await new SaleApiRepository(ApiClientProvider.HttpClient).MarkAsCreditAsync(sale);
                if (!feedback2.Status)
                {
                    await repo.DeleteAsync(receipt.ID);
                }
                else
                {
                    activitySession.TransactionHistory.Insert(0, receipt);
                    // The Contains check keeps the sale from appearing twice when it is already in
                    // the history.
                    if (!activitySession.TransactionHistory.Contains(sale))
                    {
                        activitySession.TransactionHistory.Insert(0, sale);
                    }
                    activitySession.Queue.Remove(sale);
                    activitySession.NotifyTransactionAdded(sale);
                }

                // On this path the credit call's response is returned, so the caller sees whether
                // the whole operation succeeded; the receipt's own response is returned only when
                // the receipt save fails.
                return feedback2;
            }
            return feedback;
        }

        public static async Task<FensatixResponse> RemoveTransactionAsync(this ActivitySession activitySession, MonetaryTransaction transaction)
        {

            // Removal needs a current principal in the "Super" role; otherwise a failure response
            // is returned and no repository is called.
            if (Thread.CurrentPrincipal == null || !Thread.CurrentPrincipal.IsInRole("Super"))
            {
                return new FensatixResponse(false, "You are not Allowed to do This!");
            }

            FensatixResponse feedback = null;

            if (transaction is Receipt receipt1)
            {
                var repo = new ReceiptApiRepository(ApiClientProvider.HttpClient);
                feedback = await repo.DeleteAsync(receipt1.ID);
            }
            else if (transaction is CashTransfer cashTransfer1)
            {
                var repo = new CashTransferApiRepository(ApiClientProvider.HttpClient);
                feedback = await repo.DeleteAsync(cashTransfer1.ID);
            }
            else if (transaction is CustomerPayment customerPayment)
            {
                var repo = new CustomerPaymentApiRepository(ApiClientProvider.HttpClient);
                feedback = await repo.DeleteAsync(customerPayment.ID);
            }
            else if (transaction is SupplierPayment supplierPayment)
            {
                var repo = new SupplierPaymentApiRepository(ApiClientProvider.HttpClient);
                feedback = await repo.DeleteAsync(supplierPayment.ID);
            }
            else if (transaction is ExpensePayment expensePayment)
            {
                var repo = new ExpensePaymentApiRepository(ApiClientProvider.HttpClient);
                feedback = await repo.DeleteAsync(expensePayment.ID);
            }

            // As with adding, the result is null for an unhandled type. The local history changes
            // and the removal notification fires only after the backend delete succeeds.
            if (feedback != null)
            {
                if (feedback.Status)
                {
                    activitySession.TransactionHistory.Remove(transaction);
                    activitySession.NotifyTransactionRemoved(transaction);
                }
            }

            return feedback;
        }

        #endregion
    }
}

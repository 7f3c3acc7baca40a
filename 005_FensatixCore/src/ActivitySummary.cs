using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Cash and bank totals over the transactions dated from the first date to the second, both ends included.
    /// Cash means accounts of type Cash, bank means EFT accounts. The figures are worked out once,
    /// when the summary is built; later changes to the list are not seen.
    /// </summary>
    public class ActivitySummary
    {
        /// <summary>
        /// Cash receipts less cash payments less the cash sent out by transfers.
        /// </summary>
        public decimal CashAtHandBalance { get; set; }

        /// <summary>
        /// Bank receipts less bank payments less the money sent out of the bank by transfers.
        /// </summary>
        public decimal CashAtBankBalance { get; set; }
        public decimal TotalCashReceipts { get; set; }
        public decimal TotalBankReceipts { get; set; }

        /// <summary>
        /// Refunds, supplier payments and expenses paid in cash.
        /// </summary>
        public decimal TotalCashPayments { get; set; }
        public decimal TotalBankPayments { get; set; }

        /// <summary>
        /// Net cash sent out by transfers: a transfer out of a cash account adds, a transfer into
        /// one subtracts. 100 out and 40 in gives 60.
        /// </summary>
        public decimal TotalCashTransfer { get; set; }
        public decimal TotalBankTransfer { get; set; }

        /// <summary>
        /// The unpaid balance of the sales still pending.
        /// </summary>
        public decimal TotalCredits { get; set; }
        public decimal CashExpenses { get; set; }
        public decimal BankExpenses { get; set; }
        public decimal TotalDiscounts { get; set; }

        /// <summary>
        /// With no transactions every figure is zero.
        /// </summary>
        public ActivitySummary(DateTime from, DateTime to, IList<BusinessTransaction>? transactions)
        {
            var inRange = (transactions ?? [])
                .Where(x => x.TransactionDate >= from && x.TransactionDate <= to)
                .ToList();

            TotalCashReceipts = SumByAccount<Receipt>(inRange, CashAccountType.Cash);
            TotalBankReceipts = SumByAccount<Receipt>(inRange, CashAccountType.EFT);
            CashExpenses = SumByAccount<ExpensePayment>(inRange, CashAccountType.Cash);
            BankExpenses = SumByAccount<ExpensePayment>(inRange, CashAccountType.EFT);

            TotalCashPayments = SumByAccount<CustomerPayment>(inRange, CashAccountType.Cash)
                + SumByAccount<SupplierPayment>(inRange, CashAccountType.Cash) + CashExpenses;
            TotalBankPayments = SumByAccount<CustomerPayment>(inRange, CashAccountType.EFT)
                + SumByAccount<SupplierPayment>(inRange, CashAccountType.EFT) + BankExpenses;

            TotalCashTransfer = NetTransferOut(inRange, CashAccountType.Cash);
            TotalBankTransfer = NetTransferOut(inRange, CashAccountType.EFT);

            CashAtHandBalance = TotalCashReceipts - TotalCashPayments - TotalCashTransfer;
            CashAtBankBalance = TotalBankReceipts - TotalBankPayments - TotalBankTransfer;

            var sales = inRange.OfType<Sale>().ToList();
            TotalCredits = sales.Where(x => x.Status == InvoiceStatus.Pending).Sum(x => x.Balance);
            TotalDiscounts = sales.Sum(x => x.Discount);
        }

        private static decimal SumByAccount<T>(IEnumerable<BusinessTransaction> transactions, CashAccountType accountType)
            where T : MonetaryTransaction
        {
            return transactions.OfType<T>().Where(x => x.Account.AccountType == accountType).Sum(x => x.TotalAmount);
        }

        private static decimal NetTransferOut(IEnumerable<BusinessTransaction> transactions, CashAccountType accountType)
        {
            var total = decimal.Zero;
            foreach (var transfer in transactions.OfType<CashTransfer>())
            {
                // A transfer between two accounts of the same type only counts as going out.
                if (transfer.Account.AccountType == accountType)
                {
                    total += transfer.TotalAmount;
                }
                else if (transfer.ToAccount.AccountType == accountType)
                {
                    total -= transfer.TotalAmount;
                }
            }
            return total;
        }
    }
}

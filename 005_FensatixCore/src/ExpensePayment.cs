/*
 * Ties a payment to the expense it is charged to; the base class keeps the account, amount and
 * fixed status text, and the payment is never pending.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core
{
    /// <summary>
    /// Money paid out of a cash account for an expense.
    /// </summary>
    public class ExpensePayment : MonetaryTransaction
    {
        public ExpensePayment(int createdBy, CashAccount account, Expense expense, IBusinessLocation location, decimal amount,
            string transactionStatus)
            : base(createdBy, account, location, amount, transactionStatus, new TransactionTypeInfo("Expense Payment", "Payment", "PAY"))
        {
            Expense = expense;
        }

        public Expense Expense { get; set; }

        /// <summary>
        /// The expense becomes the transaction's Party.
        /// </summary>
        protected override INamedBusinessObject Counterparty => Expense;
    }
}

using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Stock written off against an expense account, e.g. damaged or expired goods. It is pending
    /// until it has been approved.
    /// </summary>
    public class Adjustment : InventoryTransaction
    {
        public Adjustment(Expense expenseAccount, int createdBy, IBusinessLocation location)
            : base(createdBy, location, new TransactionTypeInfo("Inventory Adjustment", "Adjustment", "ADJ"))
        {
            ExpenseAccount = expenseAccount;
            Status = RefundStatus.Pending;
            // Dated by the day alone, with the time at midnight.
            TransactionDate = DateTime.Today;
        }

        public Expense ExpenseAccount { get; set; }

        public RefundStatus Status { get; set; }

        /// <summary>
        /// Why the stock is written off.
        /// </summary>
        public string Explanation { get; set; } = "";

        public override bool IsPending => Status == RefundStatus.Pending;

        public override string TransactionStatus => Status.ToString();

        protected override INamedBusinessObject Counterparty => ExpenseAccount;
    }
}

using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Goods sent back to a supplier against a purchase, totalled on the line totals. It is
    /// pending until it has been approved.
    /// </summary>
    public class ReturnsOut : InventoryTransaction
    {
        public ReturnsOut(ISupplier supplier, int createdBy, IBusinessLocation location)
            : base(createdBy, location, new TransactionTypeInfo("Returns Out", "Returns Out", "RTO"))
        {
            Supplier = supplier;
            Status = RefundStatus.Pending;
        }

        public ISupplier Supplier { get; set; }

        public RefundStatus Status { get; set; }

        /// <summary>
        /// The ID of the purchase the goods came in with.
        /// </summary>
        public int ReferencePurchase { get; set; }

        /// <summary>
        /// What the supplier has paid back so far.
        /// </summary>
        public decimal AmountPaid { get; set; }

        public override bool IsPending => Status == RefundStatus.Pending;

        public override string TransactionStatus => Status.ToString();

        protected override INamedBusinessObject Counterparty => Supplier;
    }
}

using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Order to a supplier, totalled on line cost. It is pending until it has been approved or
    /// declined.
    /// </summary>
    public class PurchaseOrder : InventoryTransaction
    {
        public PurchaseOrder(ISupplier supplier, int createdBy, IBusinessLocation location)
            : base(createdBy, location, new TransactionTypeInfo("Purchase Order", "Order", "LPO"))
        {
            Supplier = supplier;
            Status = OrderStatus.Pending;
            DueDate = DateTime.Today;
        }

        public ISupplier Supplier { get; set; }

        public OrderStatus Status { get; set; }

        /// <summary>
        /// When the goods are expected.
        /// </summary>
        public DateTime DueDate { get; set; }

        public override bool IsPending => Status == OrderStatus.Pending;

        public override string TransactionStatus => Status.ToString();

        protected override INamedBusinessObject Counterparty => Supplier;

        protected override decimal LinesTotal => CartItems.Sum(x => x.TotalCost);
    }
}

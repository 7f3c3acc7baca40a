using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Supplier invoice, totalled on line cost rather than selling price. A new purchase is
    /// pending until it is paid or put on credit.
    /// </summary>
    public class Purchase : InventoryTransaction, IPayableTransaction
    {
        public Purchase(ISupplier supplier, int createdBy, IBusinessLocation location)
            : base(createdBy, location, new TransactionTypeInfo("Purchase Invoice", "Purchase", "PUR"))
        {
            Supplier = supplier;
            Status = InvoiceStatus.Pending;
            DueDate = DateTime.Today;
        }

        public ISupplier Supplier { get; set; }

        public InvoiceStatus Status { get; set; }

        public DateTime DueDate { get; set; }

        public decimal AmountPaid { get; set; }

        /// <summary>
        /// What is still owed to the supplier.
        /// </summary>
        public decimal Balance => TotalAmount - AmountPaid;

        public override bool IsPending => Status == InvoiceStatus.Pending;

        public override string TransactionStatus => Status.ToString();

        protected override INamedBusinessObject Counterparty => Supplier;

        protected override decimal LinesTotal => CartItems.Sum(x => x.TotalCost);

        public Purchase DeepCopy()
        {
            return CopyTo(new Purchase(Supplier, AssociatedUser, Location)
            {
                Status = Status,
                DueDate = DueDate,
                AmountPaid = AmountPaid
            });
        }
    }
}

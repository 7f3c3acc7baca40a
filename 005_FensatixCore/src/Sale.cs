using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Customer sales invoice, totalled on the selling line totals. VAT is charged on top of the
    /// total, and the customer owes the VAT-inclusive total. A new sale is pending until it is paid
    /// or put on credit.
    /// </summary>
    public class Sale : InventoryTransaction, ISale
    {
        public Sale(Client customer, int createdBy, IBusinessLocation location)
            : base(createdBy, location, new TransactionTypeInfo("Sales Invoice", "Sale", "INV"))
        {
            Customer = customer;
            Status = InvoiceStatus.Pending;
            DueDate = DateTime.Today;
        }

        public Client Customer { get; set; }

        public InvoiceStatus Status { get; set; }

        public DateTime DueDate { get; set; }

        public decimal AmountPaid { get; set; }

        /// <summary>
        /// The VAT of all lines.
        /// </summary>
        public decimal Vat => CartItems.Sum(x => x.VatAmount);

        public decimal VatInclusiveTotal => TotalAmount + Vat;

        /// <summary>
        /// What the customer still owes: the VAT-inclusive total less what has been paid.
        /// </summary>
        public decimal Balance => VatInclusiveTotal - AmountPaid;

        public override bool IsPending => Status == InvoiceStatus.Pending;

        public override string TransactionStatus => Status.ToString();

        protected override INamedBusinessObject Counterparty => Customer;

        public Sale DeepCopy()
        {
            return CopyTo(new Sale(Customer, AssociatedUser, Location)
            {
                Status = Status,
                DueDate = DueDate,
                AmountPaid = AmountPaid
            });
        }
    }
}

using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Money paid to a supplier, either against a purchase or on account. A payment against a
    /// purchase adds its amount to what has been paid on it, and closes a purchase still pending
    /// once nothing is left to pay.
    /// </summary>
    public class SupplierPayment : MonetaryTransaction
    {
        public SupplierPayment(int createdBy, ISupplier supplier, CashAccount account, IBusinessLocation location,
            Purchase? purchase, decimal amount, string transactionStatus)
            : base(createdBy, account, location, amount, transactionStatus, new TransactionTypeInfo("Supplier Payment", "Payment", "PAY"))
        {
            Supplier = supplier;
            Purchase = purchase;

            if (purchase is not null)
            {
                purchase.AmountPaid += amount;

                if (purchase.IsPending && purchase.Balance <= 0)
                    purchase.Status = InvoiceStatus.Closed;
            }
        }

        public ISupplier Supplier { get; set; }

        public Purchase? Purchase { get; set; }

        protected override INamedBusinessObject Counterparty => Supplier;
    }
}

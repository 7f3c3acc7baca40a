using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Money received from a customer, either for a sale or on its own. A receipt for a sale adds
    /// its amount to what has been paid on the sale, and closes a sale still pending once nothing
    /// is left to pay.
    /// </summary>
    public class Receipt : MonetaryTransaction
    {
        public Receipt(int createdBy, IClient customer, CashAccount account, IBusinessLocation location, ISale? associatedSale, decimal amount)
            : base(createdBy, account, location, amount, "Original", new TransactionTypeInfo("Customer Receipt", "Receipt", "RCP"))
        {
            Customer = customer;
            AssociatedSale = associatedSale;

            if (associatedSale is not null)
            {
                associatedSale.AmountPaid += amount;

                if (associatedSale is Sale sale && sale.IsPending && sale.Balance <= 0)
                    sale.Status = InvoiceStatus.Closed;
            }
        }

        public IClient Customer { get; set; }

        public ISale? AssociatedSale { get; set; }

        /// <summary>
        /// The share of the sale's margin that this receipt brings in: the sale's total less its
        /// cost, in the proportion of the amount received to the VAT-inclusive total. Example: a
        /// receipt of 50 against a sale of 100 that cost 60 gives 20. A receipt with no sale
        /// carries no profit.
        /// </summary>
        public decimal Profit => AssociatedSale is Sale sale && sale.VatInclusiveTotal != 0
            ? (sale.TotalAmount - sale.CartItems.Sum(x => x.TotalCost)) * TotalAmount / sale.VatInclusiveTotal
            : 0;

        protected override INamedBusinessObject Counterparty => Customer;
    }
}

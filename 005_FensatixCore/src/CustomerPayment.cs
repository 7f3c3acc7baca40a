using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Money paid out to a customer, usually the refund of a customer return. A refund adds its
    /// amount to what has been refunded on the return, and marks the return processed once
    /// nothing is left to refund.
    /// </summary>
    public class CustomerPayment : MonetaryTransaction
    {
        public CustomerPayment(int createdBy, IClient customer, CashAccount account, IBusinessLocation location,
            ReturnsIn? associatedReturnsIn, decimal amount, string transactionStatus)
            : base(createdBy, account, location, amount, transactionStatus, new TransactionTypeInfo("Customer Payment", "Payment", "PAY"))
        {
            Customer = customer;
            AssociatedReturnsIn = associatedReturnsIn;

            if (associatedReturnsIn is not null)
            {
                associatedReturnsIn.AmountPaid += amount;

                if (associatedReturnsIn.Balance <= 0)
                    associatedReturnsIn.Status = RefundStatus.Processed;
            }
        }

        public IClient Customer { get; set; }

        public ReturnsIn? AssociatedReturnsIn { get; set; }

        protected override INamedBusinessObject Counterparty => Customer;
    }
}

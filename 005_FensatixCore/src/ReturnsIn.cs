using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Goods a customer brings back from a sale, totalled on the selling line totals. It awaits
    /// approval when made, and stays pending until the refund has been paid out.
    /// </summary>
    public class ReturnsIn : InventoryTransaction, IPayableTransaction
    {
        public ReturnsIn(IClient customer, int createdBy, IBusinessLocation location)
            : base(createdBy, location, new TransactionTypeInfo("Returns In", "Returns In", "RTI"))
        {
            Customer = customer;
            Status = RefundStatus.Pending;
        }

        public IClient Customer { get; set; }

        public RefundStatus Status { get; set; }

        /// <summary>
        /// The ID of the sale the goods came from.
        /// </summary>
        public int ReferenceSale { get; set; }

        /// <summary>
        /// What has been refunded so far.
        /// </summary>
        public decimal AmountPaid { get; set; }

        /// <summary>
        /// What is still to be refunded.
        /// </summary>
        public decimal Balance => TotalAmount - AmountPaid;

        public override bool IsPending => Status != RefundStatus.Received;

        public override string TransactionStatus => Status.ToString();

        protected override INamedBusinessObject Counterparty => Customer;

        public ReturnsIn DeepCopy()
        {
            return CopyTo(new ReturnsIn(Customer, AssociatedUser, Location)
            {
                Status = Status,
                ReferenceSale = ReferenceSale,
                AmountPaid = AmountPaid
            });
        }
    }
}

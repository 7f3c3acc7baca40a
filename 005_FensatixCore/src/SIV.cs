using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Store issue voucher: stock issued from the store to another location, totalled on line
    /// cost. It shows no status text.
    /// </summary>
    public class SIV : InventoryTransaction
    {
        public SIV(IBusinessLocation destination, int createdBy, IBusinessLocation location)
            : base(createdBy, location, new TransactionTypeInfo("Store Issue Voucher", "Store Issue Voucher", "SIV"))
        {
            Destination = destination;
            Status = InvoiceStatus.Pending;
        }

        /// <summary>
        /// The location the stock is issued to.
        /// </summary>
        public IBusinessLocation Destination { get; set; }

        public InvoiceStatus Status { get; set; }

        public override bool IsPending => Status == InvoiceStatus.Pending;

        public override string TransactionStatus => "";

        protected override INamedBusinessObject Counterparty => Destination;

        protected override decimal LinesTotal => CartItems.Sum(x => x.TotalCost);

        public SIV DeepCopy()
        {
            return CopyTo(new SIV(Destination, AssociatedUser, Location)
            {
                Status = Status
            });
        }
    }
}

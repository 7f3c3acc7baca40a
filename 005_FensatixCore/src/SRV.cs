using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Store receipt voucher: stock received into the store from a named source, totalled on line
    /// cost like the issue voucher. It shows no status text.
    /// </summary>
    public class SRV : InventoryTransaction
    {
        public SRV(string source, int createdBy, IBusinessLocation location)
            : base(createdBy, location, new TransactionTypeInfo("Store Receipt Voucher", "Store Receipt Voucher", "SRV"))
        {
            Source = source;
            Status = InvoiceStatus.Pending;
        }

        /// <summary>
        /// Where the stock comes from.
        /// </summary>
        public string Source { get; set; }

        public InvoiceStatus Status { get; set; }

        public override bool IsPending => Status == InvoiceStatus.Pending;

        public override string TransactionStatus => "";

        protected override INamedBusinessObject Counterparty => new NamedParty(Source);

        protected override decimal LinesTotal => CartItems.Sum(x => x.TotalCost);

        public SRV DeepCopy()
        {
            return CopyTo(new SRV(Source, AssociatedUser, Location)
            {
                Status = Status
            });
        }
    }
}

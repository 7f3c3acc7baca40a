using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.Core
{
    /// <summary>
    /// Stock moved from one location to another, totalled on the selling line totals. It is
    /// pending until the receiving location has received it.
    /// </summary>
    public class InventoryTransfer : InventoryTransaction
    {
        public InventoryTransfer(BusinessLocation fromLocation, BusinessLocation toLocation, int createdBy, IBusinessLocation location)
            : base(createdBy, location, new TransactionTypeInfo("Inventory Transfer", "Transfer", "INT"))
        {
            FromLocation = fromLocation;
            ToLocation = toLocation;
            Status = RefundStatus.Pending;
        }

        public BusinessLocation FromLocation { get; set; }

        public BusinessLocation ToLocation { get; set; }

        public RefundStatus Status { get; set; }

        public override bool IsPending => Status != RefundStatus.Received;

        public override string TransactionStatus => Status.ToString();

        protected override INamedBusinessObject Counterparty => ToLocation;
    }
}

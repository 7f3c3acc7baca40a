using System.Collections.Specialized;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;

namespace Fensatix.DTO.Transactions.Inventory
{
    /// <summary>
    /// Store receipt voucher: stock received from a free-text source. Its totals use cost.
    /// </summary>
    public class SrvDto : InventoryTransactionDto
    {
        public string Source { get; set; } = string.Empty;
        public override string Party => Source;

        public InvoiceStatus Status { get; set; }
        public override string TypeName => TypeInfo.ShortName;
        public override bool IsPending => Status == InvoiceStatus.Pending;
        /// <summary>
        /// Reports an empty status string whatever Status holds, like the store issue voucher.
        /// </summary>
        public override string TransactionStatus => "";

        public SrvDto()
        {
            TypeInfo = new TransactionTypeInfo("Store Receipt Voucher", "Store Receipt Voucher", "SRV");
            TransactionDate = DateTime.Now;
        }

        public override void Cartitems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            TotalAmount = CartItems.Select(x => x.TotalCost).Sum() + OtherCharges - Discount;
        }
    }
}

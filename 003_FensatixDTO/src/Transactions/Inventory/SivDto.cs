/*
 * Models a store issue voucher toward a numeric destination ID, totalled on line cost rather than
 * line total. Party and TransactionStatus are always empty, while Status still decides IsPending.
 */
using System;
using System.Collections.Specialized;
using Fensatix.Core.DTO;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.DTO.Transactions.Inventory
{
    public class SivDto : InventoryTransactionDto
    {
        public int DestinationID { get; set; }
        public override string Party => string.Empty;

        public InvoiceStatus Status { get; set; }
        public override string TypeName => TypeInfo.ShortName;
        public override bool IsPending => Status == InvoiceStatus.Pending;
        public override string TransactionStatus => "";

        public SivDto()
        {
            TypeInfo = new TransactionTypeInfo("Store Issue Voucher", "Store Issue Voucher", "SIV");
            // Both constructors stamp the local time with DateTime.Now.
            TransactionDate = DateTime.Now;
        }

        public SivDto(int destination, int createdBy, int location, int sessionId)
        {
            TypeInfo = new TransactionTypeInfo("Store Issue Voucher", "Store Issue Voucher", "SIV");
            DestinationID = destination;
            AssociatedUser = createdBy;
            LocationId = location;
            SessionId = sessionId;
            TransactionDate = DateTime.Now;
        }
        /// <summary>
        /// Recalculates only for Discount or OtherCharges. For example, costs of 40 and 60 with
        /// other charges of 5 give 105.
        /// </summary>
        private void SIV_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Discount" || e.PropertyName == "OtherCharges")
                TotalAmount = CartItems.Select(x => x.TotalCost).Sum() + OtherCharges - Discount;

        }

        /// <summary>
        /// Collection changes total on cost, and line property changes follow through the base.
        /// </summary>
        public override void Cartitems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // An empty cart leaves just OtherCharges minus Discount, which can be negative:
            // charges of 0 and a discount of 10 give -10.
            TotalAmount = CartItems.Select(x => x.TotalCost).Sum() + OtherCharges - Discount;
        }
    }
}

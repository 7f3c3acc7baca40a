/*
 * Models an order to a supplier whose total is built on line cost rather than line total. The cost
 * rule applies on all three recalculation paths: collection changes, line property changes and the
 * private property handler. Party is always empty, and only the Pending status counts as pending.
 */
using System;
using System.Collections.Specialized;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.DTO.Transactions.Inventory
{
    public class PurchaseOrderDto : InventoryTransactionDto
    {

        public int SupplierId { get; set; }
        public OrderStatus Status { get; set; }
        /// <summary>
        /// Neither constructor sets DueDate or Status, so both start at their type defaults.
        /// </summary>
        public DateTime DueDate { get; set; }
        public override bool IsPending => Status == OrderStatus.Pending;
        public override string TypeName => TypeInfo.ShortName;
        public override string Party => string.Empty;
        public override string TransactionStatus => Status.ToString();

        public PurchaseOrderDto()
        {
            TypeInfo = new TransactionTypeInfo("Purchase Order", "Order", "LPO");
            TransactionDate = DateTime.Now;
        }

        public PurchaseOrderDto(int supplierId, int createdBy, int location, int sessionId)
        {
            TypeInfo = new TransactionTypeInfo("Purchase Order", "Order", "LPO");
            SupplierId = supplierId;
            AssociatedUser = createdBy;
            LocationId = location;
            SessionId = sessionId;
            TransactionDate = DateTime.Now;
        }

        /// <summary>
        /// This handler checks no property name, unlike its siblings, so any change recalculates.
        /// For example, costs of 30 and 70 with other charges of 10 and a discount of 5 give 105.
        /// </summary>
        private void PurchaseOrder_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            TotalAmount = CartItems.Select(x => x.TotalCost).Sum() + OtherCharges - Discount;
        }

        public override void Cartitems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            TotalAmount = CartItems.Select(x => x.TotalCost).Sum() + OtherCharges - Discount;
        }

        /// <summary>
        /// Totals on cost, the same as the base does through this type's collection total.
        /// </summary>
        public override void CartItem_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            TotalAmount = CartItems.Select(x => x.TotalCost).Sum() + OtherCharges - Discount;

        }
        /// <summary>
        /// Returns a new instance with only properties which support copying. 
        /// It is your responsibility to  call this from within your class to populate non-copied properties
        /// </summary>
        /// <returns></returns>
        public PurchaseOrderDto ShallowCopy()
        {
            // The copy shares the CartItems list with the original, so line edits on one show in
            // both.
            return (PurchaseOrderDto)this.MemberwiseClone();
        }
    }
}

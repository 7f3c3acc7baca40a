/*
 * Models a requisition toward a named destination, totalled on line cost through its collection
 * override. Party is the destination text. TransactionStatus is always empty, even though Status
 * drives IsPending.
 */
using System.Collections.Specialized;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.DTO.Transactions.Inventory
{
    public class RequisitionDto : InventoryTransactionDto
    {
        public string Destination { get; set; }
        /// <summary>
        /// This is null until Destination is assigned, because the parameterless constructor sets
        /// none.
        /// </summary>
        public override string Party => Destination;

        public InvoiceStatus Status { get; set; }
        public override string TypeName => TypeInfo.ShortName;
        public override bool IsPending => Status == InvoiceStatus.Pending;
        public override string TransactionStatus => "";

        /// <summary>
        /// Unlike the other constructor, this one leaves TransactionDate unset.
        /// </summary>
        public RequisitionDto()
        {
            TypeInfo = new TransactionTypeInfo("Requisition", "Requisition", "RQS");
        }

        public RequisitionDto(string destination, int createdBy, int location, int sessionId)
        {
            TypeInfo = new TransactionTypeInfo("Requisition", "Requisition", "RQS");
            Destination = destination;
            AssociatedUser = createdBy;
            LocationId = location;
            SessionId = sessionId;
            TransactionDate = DateTime.Now;
        }
        /// <summary>
        /// Recalculates only for Discount or OtherCharges. For example, costs of 25 and 75 with a
        /// discount of 10 and no other charges give 90.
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
            TotalAmount = CartItems.Select(x => x.TotalCost).Sum() + OtherCharges - Discount;
        }
    }
}

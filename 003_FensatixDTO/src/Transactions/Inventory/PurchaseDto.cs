using System;
using Fensatix.Core.DTO;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.DTO.Base;
using System.ComponentModel;
using System.Collections.Specialized;

namespace Fensatix.DTO.Transactions.Inventory
{
    /// <summary>
    /// Supplier invoice. Its totals are built from line cost, not selling price.
    /// </summary>
    public class PurchaseDto : InventoryTransactionDto, IPayableTransactionDto
    {

        public InvoiceStatus Status { get; set; }
        public int SupplierId { get; set; }
        public string SupplierName { get; set; } = "";
        public DateTime DueDate { get; set; }
        public decimal AmountPaid { get; set; }
        /// <summary>
        /// Outstanding amount is the amount charged less what has been paid.
        /// </summary>
        public decimal Balance => AmountCharged - AmountPaid;

        /// <summary>
        /// TotalAmount already subtracts Discount, so here it is not taken off again. Example:
        /// cost 100 and discount 10 give a total of 90 and a charge of 90.
        /// </summary>
        public decimal AmountCharged => TotalAmount;
        public override string TransactionStatus => Status.ToString();

        public string ExternalReference { get; set; }
        public override string TypeName => TypeInfo.ShortName;

        /// <summary>
        /// Only Pending counts as pending.
        /// </summary>
        public override bool IsPending => Status == InvoiceStatus.Pending;

        public override string Party => SupplierName;

        public PurchaseDto()
        {
            TypeInfo = new TransactionTypeInfo("Purchase Invoice", "Purchase", "PUR");
            TransactionDate = DateTime.Now;
        }

        public PurchaseDto(int supplierId, string supplierName, int createdBy, int location, int sessionId)
        {
            TypeInfo = new TransactionTypeInfo("Purchase Invoice", "Purchase", "PUR");
            SupplierId = supplierId;
            SupplierName = supplierName;
            AssociatedUser = createdBy;
            LocationId = location;
            SessionId = sessionId;
            TransactionDate = DateTime.Now;
        }

        /// <summary>
        /// Returns a new instance with only properties which support copying. 
        /// It is your responsibility to  call this from within your class to populate non-copied properties
        /// </summary>
        /// <returns></returns>
        public PurchaseDto ShallowCopy()
        {
            // The copy shares the same CartItems list as the source.
            return (PurchaseDto)this.MemberwiseClone();
        }
        private void Purchase_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Recomputes on cost like the other purchase paths, so the total does not depend on
            // which event fired.
            if (e.PropertyName == "Discount" || e.PropertyName == "OtherCharges")
                TotalAmount = CartItems.Select(x => x.TotalCost).Sum() + OtherCharges - Discount;

        }

        /// <summary>
        /// Overrides the base LineTotal sum so that adding or removing lines also totals on cost.
        /// </summary>
        public override void Cartitems_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            TotalAmount = CartItems.Select(x => x.TotalCost).Sum() + OtherCharges - Discount;
        }
    }
}

/*
 * Models goods sent back to a supplier against a purchase number. It keeps the base line-total
 * rule, because neither cart handler is overridden. Party is always empty, and only the Pending
 * status counts as pending.
 */
using System;
using System.ComponentModel;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.DTO.Transactions.Inventory
{
    public class ReturnsOutDto : InventoryTransactionDto
    {

        public RefundStatus Status { get; set; }
        public int SupplierId { get; set; }
        public decimal AmountPaid { get; set; }
        /// <summary>
        /// A total of 80 with 30 paid leaves 50, and a fresh object with nothing set gives 0.
        /// </summary>
        public decimal Balance => TotalAmount - AmountPaid;

        public int ReferencePurchase { get; set; }
        public override string TypeName => TypeInfo.ShortName;
        public override string Party => string.Empty;
        public override bool IsPending => Status == RefundStatus.Pending;
        public override string TransactionStatus => Status.ToString();

        public ReturnsOutDto()
        {
            TypeInfo = new TransactionTypeInfo("Returns Out", "Returns Out", "RTO");
            TransactionDate = DateTime.Now;
        }

        public ReturnsOutDto(int supplierId, int createdBy, int location, int sessionId)
        {
            TypeInfo = new TransactionTypeInfo("Returns Out", "Returns Out", "RTO");
            SupplierId = supplierId;
            AssociatedUser = createdBy;
            LocationId = location;
            SessionId = sessionId;
            TransactionDate = DateTime.Now;
        }

        /// <summary>
        /// Recalculates only for Discount or OtherCharges. Balance follows the change, because it
        /// reads TotalAmount each time it is read.
        /// </summary>
        private void ReturnsOut_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Discount" || e.PropertyName == "OtherCharges")
                TotalAmount = CartItems.Select(x => x.LineTotal).Sum() + OtherCharges - Discount;
        }

        /// <summary>
        /// Returns a new instance with only properties which support copying. 
        /// It is your responsibility to  call this from within your class to populate non-copied properties
        /// </summary>
        /// <returns></returns>
        public ReturnsOutDto ShallowCopy()
        {
            // The clone shares CartItems with the original, so line changes on one show on both.
            return (ReturnsOutDto)this.MemberwiseClone();
        }
    }
}

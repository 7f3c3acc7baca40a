/*
 * Models goods a customer returns, tied to a sale number, with a payable balance. It keeps the
 * base line-total rule for TotalAmount, and any status other than Received counts as pending.
 */
using System;
using System.ComponentModel;
using Fensatix.Core.DTO;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.DTO.Base;

namespace Fensatix.DTO.Transactions.Inventory
{
    public class ReturnsInDto : InventoryTransactionDto, IPayableTransactionDto
    {

        public int ReferenceSale { get; set; }
        public RefundStatus Status { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public decimal AmountPaid { get; set; }
        /// <summary>
        /// Balance is whatever remains unpaid: a total of 50 with 20 paid leaves 30. Overpayment
        /// makes it negative.
        /// </summary>
        public decimal Balance => TotalAmount - AmountPaid;
        public override string TypeName => TypeInfo.ShortName;
        public override string Party => CustomerName;
        /// <summary>
        /// Received is the only status that clears pending here, unlike returns out, where only
        /// Pending counts as pending.
        /// </summary>
        public override bool IsPending => Status != RefundStatus.Received;
        public override string TransactionStatus => Status.ToString();

        public ReturnsInDto()
        {
            TypeInfo = new TransactionTypeInfo("Returns In", "Returns In", "RTI");
            TransactionDate = DateTime.Now;
        }

        public ReturnsInDto(int clientId, string customerName, int createdBy, int location, int sessionId)
        {
            TypeInfo = new TransactionTypeInfo("Returns In", "Returns In", "RTI");
            CustomerId = clientId;
            CustomerName = customerName;
            AssociatedUser = createdBy;
            LocationId = location;
            SessionId = sessionId;
            TransactionDate = DateTime.Now;
        }

        /// <summary>
        /// Only the Discount or OtherCharges names trigger this handler, and it uses the same
        /// line-total formula as the base handler.
        /// </summary>
        private void ReturnsIn_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Discount" || e.PropertyName == "OtherCharges")
                TotalAmount = CartItems.Select(x => x.LineTotal).Sum() + OtherCharges - Discount;

        }
        /// <summary>
        /// Returns a new instance with only properties which support copying. 
        /// It is your responsibility to  call this from within your class to populate non-copied properties
        /// </summary>
        /// <returns></returns>
        public ReturnsInDto ShallowCopy()
        {
            // The clone shares CartItems with the original, so changing lines on one affects both.
            return (ReturnsInDto)this.MemberwiseClone();
        }
    }
}

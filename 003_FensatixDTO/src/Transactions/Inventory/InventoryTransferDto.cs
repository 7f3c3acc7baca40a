/*
 * Models a stock move between two business locations. It keeps the base line-total rule for
 * TotalAmount, because it overrides neither cart handler. Party is the receiving location's name,
 * and any status other than Received counts as pending.
 */
using Fensatix.Core.DTO.Transactions.Inventory;
using Fensatix.Core.DTO.Transactions;
using Fensatix.DTO.Base;
using Fensatix.Core.DTO.Base;
using System.ComponentModel;

namespace Fensatix.DTO.Transactions.Inventory
{
    public class InventoryTransferDto : InventoryTransactionDto
    {
        public BusinessLocationDTO FromLocation { get; set; }
        public BusinessLocationDTO ToLocation { get; set; }

        public RefundStatus Status { get; set; }
        public override string TypeName => TypeInfo.ShortName;
        /// <summary>
        /// ToLocation must be set before this is read, and the parameterless constructor leaves it
        /// unset.
        /// </summary>
        public override string Party => ToLocation.Name;
        public override bool IsPending => Status != RefundStatus.Received;
        public override string TransactionStatus => Status.ToString();
        public InventoryTransferDto()
        {
            TypeInfo = new TransactionTypeInfo("Inventory Transfer", "Transfer", "INT");
            TransactionDate = DateTime.Now;
        }

        public InventoryTransferDto(BusinessLocationDTO fromLoc, BusinessLocationDTO toLoc, int createdBy, int location, int sessionId)
        {
            TypeInfo = new TransactionTypeInfo("Inventory Transfer", "Transfer", "INT");
            FromLocation = fromLoc;
            ToLocation = toLoc;
            AssociatedUser = createdBy;
            LocationId = location;
            SessionId = sessionId;
            TransactionDate = DateTime.Now;
        }
        /// <summary>
        /// Reacts only to the Discount or OtherCharges property names. Any other property change
        /// leaves TotalAmount as it was.
        /// </summary>
        private void InventoryTransfer_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Discount" || e.PropertyName == "OtherCharges")
                TotalAmount = CartItems.Select(x => x.LineTotal).Sum() + OtherCharges - Discount;

        }
        /// <summary>
        /// Returns a new instance with only properties which support copying. 
        /// It is your responsibility to  call this from within your class to populate non-copied properties
        /// </summary>
        /// <returns></returns>
        public InventoryTransferDto ShallowCopy()
        {
            // MemberwiseClone shares CartItems and both location objects with the original, so
            // adding a line to the copy also adds it to the source.
            return (InventoryTransferDto)this.MemberwiseClone();
        }
    }
}

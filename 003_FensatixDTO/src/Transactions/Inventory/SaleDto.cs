/*
 * Models a customer sales invoice with payment, VAT fields and profit, totalled on line totals.
 * Callers holding an ISaleDto reach the same recalculation through an explicit interface
 * forwarder. Profit and Balance are read from the stored TotalAmount, so they change only when a
 * handler recomputes it.
 */
using System;
using Fensatix.Core.DTO;
using Fensatix.Core.DTO.Transactions;
using Fensatix.Core.DTO.Transactions.Inventory;
using Fensatix.DTO.Base;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;
using System.ComponentModel;
using System.Collections.Specialized;

namespace Fensatix.DTO.Transactions.Inventory
{
    public class SaleDto : InventoryTransactionDto, IPayableTransactionDto, ISaleDto
    {
        public InvoiceStatus Status { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public DateTime DueDate { get; set; }
        public decimal AmountPaid { get; set; }
        public decimal VatAmount { get; set; }
        /// <summary>
        /// Both VAT figures are plain stored values and are not derived from TotalAmount here.
        /// </summary>
        public decimal VatInclusiveTotal { get; set; }
        public decimal Balance => TotalAmount - AmountPaid;
        /// <summary>
        /// Profit subtracts line cost from a total that already includes other charges and the
        /// discount. Line totals of 120, costs of 80 and a discount of 10 give a total of 110 and a
        /// profit of 30.
        /// </summary>
        public decimal Profit => TotalAmount - CartItems.Sum(x => x.TotalCost);

        public override string TypeName => TypeInfo.ShortName;

        public override bool IsPending => Status == InvoiceStatus.Pending;

        public override string Party => CustomerName;

        public override string TransactionStatus => Status.ToString();

        public SaleDto()
        {
            TypeInfo = new TransactionTypeInfo("Sales Invoice", "Sale", "INV");
            TransactionDate = DateTime.Now;
        }

        public SaleDto(int clientId, string clientName, int createdBy, int location, int sessionId)
        {
            TypeInfo = new TransactionTypeInfo("Sales Invoice", "Sale", "INV");
            CustomerId = clientId;
            CustomerName = clientName;
            AssociatedUser = createdBy;
            LocationId = location;
            SessionId = sessionId;
            TransactionDate = DateTime.Now;
        }

        private void Sale_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Discount" || e.PropertyName == "OtherCharges")
                TotalAmount = CartItems.Select(x => x.LineTotal).Sum() + OtherCharges - Discount;
        }

        public override void Cartitems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            TotalAmount = CartItems.Select(x => x.LineTotal).Sum() + OtherCharges - Discount;
        }
        /// <summary>
        /// Always zero for this type.
        /// </summary>
        public decimal GetCopayerCharges() => decimal.Zero;
        /// <summary>
        /// This calls the virtual method, so a subclass override also runs for callers holding an
        /// ISaleDto.
        /// </summary>
        void ISaleDto.Cartitems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) => Cartitems_CollectionChanged(sender, e);
    }
}

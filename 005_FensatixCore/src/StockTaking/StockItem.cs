/*
 * A stock-take line keeps its count, prices and expiry in private fields, so each setter can skip
 * an unchanged value before raising PropertyChanged. TotalCost and TotalPrice are worked out on
 * every read rather than stored. That is why the Quantity, CostPrice and SellingPrice setters also
 * announce both totals. Building a line raises no events.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Fensatix.Core.StockTaking
{
    /// <summary>
    /// A counted stock line. It starts at the item's own expiry date, cost and price, and values
    /// the counted quantity at both; every change is reported so bound views refresh their totals.
    /// </summary>
    public class StockItem : IStockItem, INotifyPropertyChanged
    {
        private decimal quantity;
        private decimal costPrice;
        private decimal sellingPrice;
        private DateTime expiryDate;

        public event PropertyChangedEventHandler? PropertyChanged;

        public StockItem(Inventory inventoryItem, decimal quantity, ApplicationUser countedBy)
        {
            InventoryItem = inventoryItem;
            // Fields are written directly rather than through the properties, so construction
            // fires no notifications. The copied cost and price do not follow later changes to the
            // Inventory's own values.
            this.quantity = quantity;
            CountedBy = countedBy;
            expiryDate = inventoryItem.ExpiryDate;
            costPrice = inventoryItem.UnitCost;
            sellingPrice = inventoryItem.UnitPrice;
        }

        public Inventory InventoryItem { get; set; }

        public ApplicationUser CountedBy { get; set; }

        public decimal Quantity
        {
            get => quantity;
            set
            {
                if (quantity == value)
                    return;
                quantity = value;
                NotifyPropertyChanged();
                // Quantity 4 at cost 2.50 and price 3.00 reads as TotalCost 10.00 and TotalPrice
                // 12.00, so both totals change whenever quantity does.
                NotifyTotalsChanged();
            }
        }

        public DateTime ExpiryDate
        {
            get => expiryDate;
            set
            {
                if (expiryDate == value)
                    return;
                expiryDate = value;
                // Expiry is not part of either total, so only ExpiryDate itself is announced.
                NotifyPropertyChanged();
            }
        }

        public decimal CostPrice
        {
            get => costPrice;
            set
            {
                if (costPrice == value)
                    return;
                costPrice = value;
                NotifyPropertyChanged();
                NotifyTotalsChanged();
            }
        }

        public decimal SellingPrice
        {
            get => sellingPrice;
            set
            {
                if (sellingPrice == value)
                    return;
                sellingPrice = value;
                NotifyPropertyChanged();
                NotifyTotalsChanged();
            }
        }

        public decimal TotalCost => Quantity * CostPrice;

        public decimal TotalPrice => Quantity * SellingPrice;

        private void NotifyTotalsChanged()
        {
            NotifyPropertyChanged(nameof(TotalCost));
            NotifyPropertyChanged(nameof(TotalPrice));
        }

        /// <summary>
        /// CallerMemberName supplies the calling setter's name, while NotifyTotalsChanged passes
        /// the total names explicitly.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

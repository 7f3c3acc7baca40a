using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.Core
{
    /// <summary>
    /// A cart line. It starts at the item's own price and cost, which callers may then replace,
    /// and reports every change so that bound views and the owning transaction can follow.
    /// </summary>
    public class CartItem : ICartItem, INotifyPropertyChanged
    {
        private ISaleable item;
        private decimal quantity;
        private decimal unitPrice;
        private decimal unitCost;
        private DiscountType discountType;
        private double discountAmount;

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// A line without a discount.
        /// </summary>
        public CartItem(ISaleable item, decimal quantity) : this(item, quantity, DiscountType.Amount, 0)
        {
        }

        public CartItem(ISaleable item, decimal quantity, DiscountType discountType, double discountAmount)
        {
            this.item = item;
            this.quantity = quantity;
            unitPrice = item.UnitPrice;
            unitCost = item.UnitCost;
            this.discountType = discountType;
            this.discountAmount = discountAmount;
            // The rate is taken once, when the line is made; an item that is not vatable has none.
            VatRate = item is SaleableItem saleable && saleable.Vatable ? saleable.VatRate : 0;
        }

        public ISaleable Item
        {
            get => item;
            set
            {
                item = value;
                NotifyPropertyChanged();
            }
        }

        public decimal Quantity
        {
            get => quantity;
            set
            {
                if (quantity == value)
                    return;
                quantity = value;
                NotifyPropertyChanged();
                NotifyTotalsChanged();
            }
        }

        public decimal UnitPrice
        {
            get => unitPrice;
            set
            {
                if (unitPrice == value)
                    return;
                unitPrice = value;
                NotifyPropertyChanged();
                NotifyTotalsChanged();
            }
        }

        public decimal UnitCost
        {
            get => unitCost;
            set
            {
                if (unitCost == value)
                    return;
                unitCost = value;
                NotifyPropertyChanged();
                NotifyTotalsChanged();
            }
        }

        public DiscountType DiscountType
        {
            get => discountType;
            set
            {
                if (discountType == value)
                    return;
                discountType = value;
                NotifyPropertyChanged();
                NotifyTotalsChanged();
            }
        }

        public double DiscountAmount
        {
            get => discountAmount;
            set
            {
                if (discountAmount == value)
                    return;
                discountAmount = value;
                NotifyPropertyChanged();
                NotifyTotalsChanged();
            }
        }

        /// <summary>
        /// The money taken off the line: the amount itself, or the percentage of quantity times
        /// unit price. Example: 3 at 200 with 10 percent gives 60.
        /// </summary>
        private decimal TotalDiscount => DiscountType == DiscountType.Amount
            ? (decimal)DiscountAmount
            : Quantity * UnitPrice * (decimal)DiscountAmount / 100;

        public decimal LineTotal => Quantity * UnitPrice - TotalDiscount;

        public decimal TotalCost => Quantity * UnitCost;

        public decimal VatRate { get; }

        public decimal VatAmount => LineTotal * VatRate;

        private void NotifyTotalsChanged()
        {
            NotifyPropertyChanged(nameof(LineTotal));
            NotifyPropertyChanged(nameof(TotalCost));
            NotifyPropertyChanged(nameof(VatAmount));
        }

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

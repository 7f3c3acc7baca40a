using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.Core
{
    /// <summary>
    /// What inventory and services share as things that can be sold. UnitPrice is the price before
    /// VAT, and VatRate is a fraction (0.075 for 7.5%). Every property raises PropertyChanged, so
    /// windows bound to an item follow its changes.
    /// </summary>
    public abstract class SaleableItem : NamedBusinessObject, ISaleable, INotifyPropertyChanged
    {
        private string barcode = "";
        private decimal unitPrice;
        private decimal unitCost;
        private decimal wholesalePrice;
        private string unitOfSale = "";
        private decimal quantityOnHand;
        private DateTime expiryDate;
        private string group = "";
        private string description = "";
        private int usageIndex;
        private DateTime lastUsed;
        private bool vatable;
        private decimal vatRate;
        private IBusinessLocation location = null!;

        public event PropertyChangedEventHandler? PropertyChanged;

        public override string Name
        {
            get => base.Name;
            set
            {
                if (base.Name == value)
                    return;
                base.Name = value;
                NotifyPropertyChanged();
            }
        }

        public virtual string Barcode { get => barcode; set => SetProperty(value, ref barcode); }
        public decimal UnitPrice { get => unitPrice; set => SetProperty(value, ref unitPrice); }
        public decimal UnitCost { get => unitCost; set => SetProperty(value, ref unitCost); }
        public virtual decimal WholesalePrice { get => wholesalePrice; set => SetProperty(value, ref wholesalePrice); }
        public string UnitOfSale { get => unitOfSale; set => SetProperty(value, ref unitOfSale); }
        public decimal QuantityOnHand { get => quantityOnHand; set => SetProperty(value, ref quantityOnHand); }
        public DateTime ExpiryDate { get => expiryDate; set => SetProperty(value, ref expiryDate); }
        public virtual string Group { get => group; set => SetProperty(value, ref group); }
        public string Description { get => description; set => SetProperty(value, ref description); }
        public int UsageIndex { get => usageIndex; set => SetProperty(value, ref usageIndex); }
        public DateTime LastUsed { get => lastUsed; set => SetProperty(value, ref lastUsed); }
        public virtual bool Vatable { get => vatable; set => SetProperty(value, ref vatable); }
        public virtual decimal VatRate { get => vatRate; set => SetProperty(value, ref vatRate); }
        public IBusinessLocation Location { get => location; set => SetProperty(value, ref location); }

        /// <summary>
        /// VAT on one unit, rounded to two places; zero when the item is not vatable. At 100 and a
        /// rate of 0.075 it is 7.50.
        /// </summary>
        public decimal VatPerUnit => Vatable ? Math.Round(UnitPrice * VatRate, 2) : decimal.Zero;

        /// <summary>
        /// The price a customer pays for one unit: UnitPrice plus VatPerUnit.
        /// </summary>
        public decimal VatInclusiveUnitPrice => UnitPrice + VatPerUnit;

        /// <summary>
        /// Adds to QuantityOnHand. A negative quantity is refused with false and changes nothing.
        /// </summary>
        public virtual bool RaiseQuantityOnHand(decimal quantityToAdd)
        {
            if (quantityToAdd < 0)
                return false;
            QuantityOnHand += quantityToAdd;
            return true;
        }

        /// <summary>
        /// Takes from QuantityOnHand. A negative quantity is refused with false; the result may go
        /// below zero, since whether stock may run negative is a setting the caller checks.
        /// </summary>
        public virtual bool CutQuantityOnHand(decimal quantityToRemove)
        {
            if (quantityToRemove < 0)
                return false;
            QuantityOnHand -= quantityToRemove;
            return true;
        }

        /// <summary>
        /// The format and provider are ignored; the result is always the name.
        /// </summary>
        public string ToString(string? format, IFormatProvider? formatProvider) => ToString();

        protected bool SetProperty<T>(T value, ref T storage, [CallerMemberName] string propertyName = "")
        {
            if (Equals(storage, value))
                return false;

            storage = value;
            NotifyPropertyChanged(propertyName);
            return true;
        }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

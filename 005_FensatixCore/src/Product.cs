using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.Core
{
    /// <summary>
    /// A kind of goods the business stocks, with the levels its stock is judged against: at or
    /// below OrderLevel it is time to reorder, below EmergencyOrderLevel stock is very low, and
    /// OptimumQuantity is what a reorder fills up to. Every property raises PropertyChanged, so
    /// windows bound to a product follow its changes.
    /// </summary>
    public class Product : NamedBusinessObject, IProduct, INotifyPropertyChanged
    {
        private int orderLevel;
        private int optimumQuantity;
        private int emergencyOrderLevel;
        private string group;
        private decimal openingBalance;
        private decimal defaultMarkUpPercent;
        private string barcode = "";
        private bool vatable;
        private decimal vatRate;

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

        public int OrderLevel { get => orderLevel; set => SetProperty(value, ref orderLevel); }
        public int OptimumQuantity { get => optimumQuantity; set => SetProperty(value, ref optimumQuantity); }
        public int EmergencyOrderLevel { get => emergencyOrderLevel; set => SetProperty(value, ref emergencyOrderLevel); }
        public string Group { get => group; set => SetProperty(value, ref group); }
        public decimal OpeningBalance { get => openingBalance; set => SetProperty(value, ref openingBalance); }
        public decimal DefaultMarkUpPercent { get => defaultMarkUpPercent; set => SetProperty(value, ref defaultMarkUpPercent); }
        public string Barcode { get => barcode; set => SetProperty(value, ref barcode); }
        public bool Vatable { get => vatable; set => SetProperty(value, ref vatable); }

        /// <summary>
        /// A fraction: 0.075 for 7.5%.
        /// </summary>
        public decimal VatRate { get => vatRate; set => SetProperty(value, ref vatRate); }

        /// <summary>
        /// A product is active while it is not marked inactive; stock is only added to an active
        /// product.
        /// </summary>
        public bool Active => !IsInactive;

        /// <summary>
        /// New products reorder at 10, fill up to 20 and are very low below 2; an object
        /// initializer can replace these.
        /// </summary>
        public Product(string name, int createdBy, string group, int openingBalance = 0)
        {
            Name = name;
            AssociatedUser = createdBy;
            this.group = group;
            this.openingBalance = openingBalance;
            orderLevel = 10;
            optimumQuantity = 20;
            emergencyOrderLevel = 2;
        }

        /// <summary>
        /// A separate object with the same values; the copy starts with no listeners.
        /// </summary>
        public IProduct ShallowCopy()
        {
            var copy = (Product)MemberwiseClone();
            copy.PropertyChanged = null;
            return copy;
        }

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

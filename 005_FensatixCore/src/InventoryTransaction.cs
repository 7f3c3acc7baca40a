using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Transactions;

namespace Fensatix.Core
{
    /// <summary>
    /// Base for the transactions that move stock. TotalAmount follows the cart: it is recomputed
    /// whenever a line is added, removed or changed, or the header discount or other charges
    /// change, as the lines' total plus other charges less the discount.
    /// </summary>
    public abstract class InventoryTransaction : DomainTransactionBase, INotifyPropertyChanged
    {
        private string note = "";
        private decimal otherCharges;
        private decimal discount;
        private decimal totalAmount;

        public event PropertyChangedEventHandler? PropertyChanged;

        protected InventoryTransaction(int createdBy, IBusinessLocation location, TransactionTypeInfo typeInfo)
            : base(createdBy, location, typeInfo)
        {
            CartItems.CollectionChanged += CartItems_CollectionChanged;
        }

        /// <summary>
        /// The customer, supplier, location or account the stock goes to or comes from.
        /// </summary>
        public new INamedBusinessObject Party => Counterparty;

        public ObservableCollection<ICartItem> CartItems { get; } = [];

        public string Note
        {
            get => note;
            set
            {
                if (note == value)
                    return;
                note = value;
                NotifyPropertyChanged();
            }
        }

        public decimal OtherCharges
        {
            get => otherCharges;
            set
            {
                if (otherCharges == value)
                    return;
                otherCharges = value;
                NotifyPropertyChanged();
                UpdateTotalAmount();
            }
        }

        /// <summary>
        /// The discount on the whole transaction, over and above any line discounts.
        /// </summary>
        public decimal Discount
        {
            get => discount;
            set
            {
                if (discount == value)
                    return;
                discount = value;
                NotifyPropertyChanged();
                UpdateTotalAmount();
            }
        }

        public override decimal TotalAmount
        {
            get => totalAmount;
            set
            {
                if (totalAmount == value)
                    return;
                totalAmount = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// What the lines add up to: their selling totals. Transactions valued at cost override it.
        /// </summary>
        protected virtual decimal LinesTotal => CartItems.Sum(x => x.LineTotal);

        /// <summary>
        /// Copies the transaction's own values and a fresh copy of each line into a new instance
        /// of the same kind, so that changing the copy leaves this transaction as it is.
        /// </summary>
        protected T CopyTo<T>(T copy) where T : InventoryTransaction
        {
            copy.ID = ID;
            copy.Created = Created;
            copy.AssociatedUserName = AssociatedUserName;
            copy.SessionId = SessionId;
            copy.TransactionDate = TransactionDate;
            copy.Note = Note;
            copy.OtherCharges = OtherCharges;
            copy.Discount = Discount;
            copy.Saved = Saved;

            foreach (var item in CartItems)
            {
                copy.CartItems.Add(new CartItem(item.Item, item.Quantity, item.DiscountType, item.DiscountAmount)
                {
                    UnitCost = item.UnitCost,
                    UnitPrice = item.UnitPrice
                });
            }

            return copy;
        }

        private void UpdateTotalAmount()
        {
            TotalAmount = LinesTotal + OtherCharges - Discount;
        }

        private void CartItems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // Lines are watched while they are in the cart, so a quantity or price edited on a
            // line moves the total too.
            if (e.OldItems is not null)
            {
                foreach (var item in e.OldItems.OfType<INotifyPropertyChanged>())
                    item.PropertyChanged -= CartItem_PropertyChanged;
            }

            if (e.NewItems is not null)
            {
                foreach (var item in e.NewItems.OfType<INotifyPropertyChanged>())
                    item.PropertyChanged += CartItem_PropertyChanged;
            }

            UpdateTotalAmount();
        }

        private void CartItem_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            UpdateTotalAmount();
        }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;

namespace MelveRo.Controls
{
    /// <summary>
    /// Cart screen shared by the sale and store voucher carts. The left side lists the saleable
    /// items of the session's location as tiles; a click on a tile hands the item and the entry
    /// Quantity to AddCartItem, and each accepted line shows as a CartItemView in Panel1. Cell
    /// (0,0) of TableLayoutPanel1 is left for the subclass's party picker.
    /// </summary>
    public abstract partial class CartControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The transaction being built. Subclasses that replace it must attach the note binding and
        /// both change handlers to the new object.
        /// </summary>
        protected InventoryTransaction cartTransaction;

        /// <summary>
        /// The item of the last accepted add.
        /// </summary>
        protected ISaleable? lastItemAdded;

        /// <summary>
        /// Set while the views of a cart that has just been saved as a transaction are cleared: its
        /// stock has moved, so their removal leaves the on-hand quantities as they are.
        /// </summary>
        protected bool cartSubmitted;

        protected CartControl(InventoryTransaction transaction)
        {
            InitializeComponent();

            cartTransaction = transaction;
            txtNote.DataBindings.Add("Text", cartTransaction, "Note");
            cartTransaction.PropertyChanged += Transaction_PropertyChanged;
            cartTransaction.CartItems.CollectionChanged += CartItems_CollectionChanged;
            Panel1.ControlRemoved += Panel1_ControlRemoved;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Raised after a transaction has been submitted and the cart reset.
        /// </summary>
        public event Action? TransactionSaved;

        public InventoryTransaction Transaction
        {
            get => cartTransaction;
            set => cartTransaction = value;
        }

        /// <summary>
        /// The copy of the transaction as last saved; an alter sends it as the original.
        /// </summary>
        public InventoryTransaction? TransactionCopy { get; set; }

        /// <summary>
        /// Set once the transaction exists on the server, so that Submit alters it instead of
        /// adding it again.
        /// </summary>
        public bool EditMode { get; set; }

        /// <summary>
        /// Makes Submit go on to take the payment.
        /// </summary>
        public bool SubmitAsPaid { get; set; }

        /// <summary>
        /// How many units a click on an item tile adds: the value of the quantity box, which
        /// subclasses set back to 1 after each add.
        /// </summary>
        public decimal Quantity
        {
            get => QuantityNumericUpDown.Value;
            set => QuantityNumericUpDown.Value = value;
        }

        /// <summary>
        /// Checks the item and puts it in the cart, or shows why not and returns false.
        /// </summary>
        protected abstract bool AddCartItem(ISaleable item, decimal quantity);

        /// <summary>
        /// Refreshes from the server what the cart lists, then calls LoadDataAsync.
        /// </summary>
        public abstract Task RefreshData();

        /// <summary>
        /// Rebuilds the item tiles from the cached lists: the active inventory of the session's
        /// location and the active services.
        /// </summary>
        protected Task LoadDataAsync()
        {
            ItemsFlowLayoutPanel.SuspendLayout();
            foreach (Control tile in ItemsFlowLayoutPanel.Controls.Cast<Control>().ToList())
            {
                tile.Dispose();
            }

            var items = InventoryCache.ActiveInventory.Cast<ISaleable>()
                .Concat(ServiceApiRepository.All.Where(x => !x.IsInactive));
            foreach (var item in items)
            {
                var tile = new SmallItemView(item);
                tile.AddToCart += ItemTile_AddToCart;
                ItemsFlowLayoutPanel.Controls.Add(tile);
            }

            ItemsFlowLayoutPanel.ResumeLayout();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Shows one cart line in Panel1 and returns its view.
        /// </summary>
        protected CartItemView AddItemView(CartItem item)
        {
            var view = new CartItemView(item);
            Panel1.Controls.Add(view);
            return view;
        }

        protected void NotifyTransactionSaved()
        {
            TransactionSaved?.Invoke();
        }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Shows the transaction's total on SubmitButton.
        /// </summary>
        protected virtual void Transaction_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SubmitButton.Text = cartTransaction.TotalAmount.ToString("N2");
        }

        /// <summary>
        /// Shows the number of lines on ItemsCountButton.
        /// </summary>
        protected virtual void CartItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ItemsCountButton.Text = cartTransaction.CartItems.Count.ToString();
        }

        /// <summary>
        /// When a line's view leaves Panel1 (its remove button, or a cleared cart), the line is
        /// dropped and its quantity goes back to on-hand, reversing the deduction of the add.
        /// </summary>
        public virtual void Panel1_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control is not CartItemView view)
                return;

            cartTransaction.CartItems.Remove(view.CartItem);
            if (!cartSubmitted)
                view.CartItem.Item.QuantityOnHand += view.CartItem.Quantity;
        }

        /// <summary>
        /// Runs a subclass's reset for a cart that has just been saved as a transaction, with
        /// cartSubmitted set, so clearing its views leaves the on-hand quantities as they are.
        /// </summary>
        protected void ResetSavedCart(Action reset)
        {
            cartSubmitted = true;
            try { reset(); } finally { cartSubmitted = false; }
        }

        private void ItemTile_AddToCart(object? sender, EventArgs e)
        {
            if (sender is SmallItemView tile)
            {
                AddCartItem(tile.Item, Quantity);
            }
        }
    }
}

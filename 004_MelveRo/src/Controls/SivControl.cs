/*
 * Runs a cart that issues stock to another business location, built on CartControl, whose shared
 * cartTransaction the Transaction setter keeps in step. Added items are checked against stock and
 * expiry, then merged into a matching line or given a new view, and their on-hand quantity drops
 * as they enter. Removing a view gives that quantity back. Save and Submit both require a
 * destination other than the session's own location, then either add the voucher or alter it
 * against the stored TransactionCopy; a successful Submit also prints and resets the cart.
 * RefreshData reloads three caches before reloading the view.
 */
using System.ComponentModel;
using System.Drawing.Design;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using MelveRo.NonUI_Classes;

namespace MelveRo.Controls;

public class SivControl : CartControl
{
    /// <summary>
    /// Once the setter has run, this is the same object as the base's cartTransaction, typed as SIV
    /// so Destination and DeepCopy are reachable.
    /// </summary>
    private SIV transaction;
    public SIV Transaction
    {
        get => transaction;
        set
        {
            // Attaches the handlers and the note and builds one view per existing cart line, so a
            // loaded transaction shows its items straight away.
            transaction = value;
            cartTransaction = value;
            // The old binding is cleared first because WinForms refuses a second binding to the
            // same Text property of one control.
            txtNote.DataBindings.Clear();
            txtNote.DataBindings.Add("Text", cartTransaction, "Note");
            // The box shows the voucher's destination, matched by ID among the locations it lists.
            if (value.Destination is { } target && BusinessLocationApiRepository.AllById.TryGetValue(target.ID, out var destination))
                Cbx.SelectedItem = destination;
            transaction.PropertyChanged += Transaction_PropertyChanged;
            transaction.CartItems.CollectionChanged += CartItems_CollectionChanged;
            if (transaction.CartItems.Count > 0)
            {
                foreach (CartItem item in transaction.CartItems)
                {
                    AddItemView(item);
                }
            }

            // A null sender and a null property name refresh the total on SubmitButton for the new
            // voucher without waiting for it to raise an event.
            Transaction_PropertyChanged(null, new PropertyChangedEventArgs(null));
        }
    }
    /// <summary>
    /// Destination picker; Save and Submit read its SelectedItem and copy it into the voucher.
    /// </summary>
    private ComboBox Cbx;

    public SivControl(SIV siv) : base(siv)
    {
        // The field is set directly here, so the Transaction setter's note binding and change
        // handlers are not attached by the constructor.
        transaction = siv;

        // Destination choices come from the cached location list, which RefreshData reloads. The
        // list is attached once the box sits in the cart, or Mono leaves the box empty.
        Cbx = new ComboBox { Size = new Size(200, 24) };

        TableLayoutPanel1.Controls.Add(Cbx, 0, 0);
        Cbx.DataSource = BusinessLocationApiRepository.All;

        SubmitButton.Click += Submit_Transaction;

        ClearButton.Click += ClearButton_Click;

        SaveButton.Click += SaveButton_Click;
    }

    private void Cbx_SelectedIndexChanged(object sender, EventArgs e)
    {
        ComboBox cb = sender as ComboBox;
        if (cb != null && cb.SelectedIndex > -1)
        {
            if (cb.Items[cb.SelectedIndex] is BusinessLocation location)
            {
                transaction.Destination = location;
            }
            else
            {
                MessageBox.Show("Invalid Location Selected");
            }
        }
        else
        {
            MessageBox.Show("Transaction is not an SIV");
        }
    }

    protected override void CartItems_CollectionChanged(object sender,
        System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Shows the number of lines, not the summed quantity: lines of 5 and 3 units show 2.
        if (transaction != null)
            ItemsCountButton.Text = (transaction.CartItems.Count).ToString();
    }

    protected override void Transaction_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (transaction != null)
            SubmitButton.Text = transaction.TotalAmount.ToString("N2");
    }

    /// <summary>
    /// Returns false after a message when the item is refused, and true when it is added or merged.
    /// </summary>
    protected override bool AddCartItem(ISaleable item, decimal quantity)
    {
        // These checks run only when negative inventory is disallowed. With 0 on hand the first
        // test refuses; with 5 on hand and a request for 8 the second test refuses.
        if (!FensatixSettings.Default.AllowNegativeInventory)
        {
            if (item.QuantityOnHand <= 0)
            {
                MessageBox.Show("Item is Out of Stock!", "Galrirex Says:");
                return false;
            }

            if (item.QuantityOnHand < quantity)
            {
                MessageBox.Show("Cannot issue more than you have!", "Galrirex Says:");
                return false;
            }
        }

        // Any item whose ExpiryDate is before the current local time is refused unless
        // SellExpiredItem is set.
        if (!FensatixSettings.Default.SellExpiredItem && item.ExpiryDate < DateTime.Now)
        {
            MessageBox.Show("Cannot issue expired item!", "Galrirex Says:");
            return false;
        }

        lastItemAdded = item;
        // A line matches on both runtime type and ID, so two item types that share an ID stay on
        // separate lines.
        CartItem myItem = transaction.CartItems.Cast<CartItem>().Where(y =>
            y.Item.GetType() == item.GetType() && y.Item.ID == item.ID).FirstOrDefault();



        if (myItem != null)
        {
            // Merging only raises the existing line's quantity; its view is already in the panel,
            // so no new view is made.
            myItem.Quantity += quantity;
            // On-hand is lowered as soon as the item enters the cart, so later adds are checked
            // against what is left.
            item.QuantityOnHand -= quantity;
            Quantity = 1;
            return true;
        }
        else
        {
            myItem = new CartItem(item, quantity, DiscountType.Percentage, 0);
            AddItemView(myItem);
            transaction.CartItems.Add(myItem);
            item.QuantityOnHand -= quantity;

            Quantity = 1;
            return true;
        }
    }

    public override void Panel1_ControlRemoved(object sender, ControlEventArgs e)
    {
        // The removed control is taken as a CartItemView, and its CartItem is matched against the
        // voucher's lines with Equals.
        CartItemView civ = (CartItemView)e.Control;
        if (civ == null)
        {
            return;
        }

        CartItem itemToRemove = transaction.CartItems.Cast<CartItem>().Where(z => z.Equals(civ.CartItem)).FirstOrDefault();

        if (itemToRemove != null)
        {
            transaction.CartItems.Remove(itemToRemove);
        }

        // Unless the cart was just issued, the quantity is restored even when no matching cart
        // line was found.
        if (!cartSubmitted)
            civ.CartItem.Item.QuantityOnHand += civ.CartItem.Quantity;
    }

    private async void SaveButton_Click(object sender, EventArgs e)
    {
        // Refuses both an empty or non-location selection and the session's own location.
        if (Cbx.SelectedItem is BusinessLocation myLocation)
        {
            if (myLocation.ID == ActivitySession.CurrentSession.Location.ID)
            {
                MessageBox.Show("Cannot issue to the selected location");
                return;
            }
            transaction.Destination = myLocation;
        }
        else
        {
            MessageBox.Show("Cannot issue to the selected location");
            return;
        }

        // A voucher with a positive ID and a stored copy is altered, with TransactionCopy passed
        // as its earlier state.
        if (transaction.ID > 0 && TransactionCopy != null)
        {
            try
            {
                FensatixResponse response = await SellingSession.AlterTransactionAsync(ActivitySession.CurrentSession, TransactionCopy, transaction);
                if (!response.Status)
                {
                    MessageBox.Show(response.Response, "Galrirex Says:");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }
        else
        {
            try
            {

                FensatixResponse response = await SellingSession.AddTransactionAsync(ActivitySession.CurrentSession,
                    transaction);

                if (!response.Status)
                {
                    MessageBox.Show(response.Response, "Galrirex Says:");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // After a first save, a deep copy becomes the baseline for later alterations and
            // EditMode turns on, so a later Submit takes the alter path.
            TransactionCopy = transaction.DeepCopy();
            EditMode = true;
        }
    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
        Reset();
    }

    private void Print()
    {
        InventoryTransactionPrintHelper helper = new InventoryTransactionPrintHelper(transaction, true);
        // The setting maps to the argument: "Print 1" gives 1, "Print 2" gives 2 and "Custom"
        // gives 0; any other value prints nothing.
        if (FensatixSettings.Default.SalesPrintOption == "Print 1")
        {
            helper.Print(1);
        }
        else if (FensatixSettings.Default.SalesPrintOption == "Print 2")
        {
            helper.Print(2);
        }
        else if (FensatixSettings.Default.SalesPrintOption == "Custom")
        {
            helper.Print(0);
        }
    }

    private async void Submit_Transaction(object sender, EventArgs e)
    {
        if (Cbx.SelectedItem is BusinessLocation myLocation)
        {
            if (myLocation.ID == ActivitySession.CurrentSession.Location.ID)
            {
                MessageBox.Show("Cannot issue to the selected location");
                return;
            }
            transaction.Destination = myLocation;
        }
        else
        {
            MessageBox.Show("Cannot issue to the selected location");
            return;
        }

        // In edit mode the stored voucher is altered; otherwise a deep copy is added.
        if (EditMode && TransactionCopy != null)
        {
            try
            {
                FensatixResponse response = await SellingSession.AlterTransactionAsync(ActivitySession.CurrentSession, TransactionCopy, transaction);

                if (response.Status)
                {
                    // Printing runs before ResetSavedCart is handed Reset, while transaction still
                    // holds the submitted voucher.
                    Print();
                    ResetSavedCart(Reset);
                    NotifyTransactionSaved();
                }
                else
                {
                    MessageBox.Show(response.Response, "Galrirex Says:");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Galrirex Says:");
            }
        }
        else
        {
            try
            {

                // AddTransactionAsync receives a deep copy, and on success only the clone's ID is
                // written back to the live voucher.
                SIV clone = transaction.DeepCopy();

                FensatixResponse response =
                    await SellingSession.AddTransactionAsync(ActivitySession.CurrentSession, clone);
                if (response.Status)
                {
                    transaction.ID = clone.ID;
                    Print();
                    ResetSavedCart(Reset);
                    NotifyTransactionSaved();
                }
                else
                {
                    // On failure the cart is left as it was, so it can be corrected and submitted
                    // again.
                    MessageBox.Show(response.Response, "Galrirex Says:");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Galrirex Says:");
            }
        }
    }

    internal void Reset()
    {
        // The new SIV keeps the previous destination and takes the current user and location.
        // The setter attaches the handlers and the note to the new instance, and the counters are
        // zeroed by hand because it has raised no events yet.
        Transaction = new SIV(transaction.Destination, ActivitySession.CurrentSession.HostUser.ID, ActivitySession.CurrentSession.Location);
        Panel1.Controls.Clear();
        SubmitButton.Text = ((0).ToString("N2"));
        ItemsCountButton.Text = (0.ToString());
        EditMode = false;
    }

    /// <summary>
    /// Refreshes the location, inventory and service caches one after another, then calls
    /// LoadDataAsync.
    /// </summary>
    public override async Task RefreshData()
    {
        await new BusinessLocationApiRepository(ApiClientProvider.HttpClient).RefreshAsync();
        await new InventoryApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();
        await new ServiceApiRepository(ApiClientProvider.HttpClient).RefreshAsync();
        await LoadDataAsync();
    }

    /// <summary>
    /// Calls only LoadDataAsync, without refreshing the three caches first.
    /// </summary>
    public async Task LoadFreshData()
    {
        await LoadDataAsync();
    }
}

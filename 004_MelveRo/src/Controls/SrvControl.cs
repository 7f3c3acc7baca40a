using System.ComponentModel;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using MelveRo.NonUI_Classes;

namespace MelveRo.Controls;

/// <summary>
/// Cart screen that receives stock into the current session's location from a named source,
/// using an SRV as its transaction. Lines raise on-hand, the reverse of an issue.
/// </summary>
public class SrvControl : CartControl
{
    public new SRV Transaction
    {
        get => (SRV)cartTransaction;
        set
        {
            // Views of the previous lines leave first, which takes their quantities back off
            // on-hand; then the handlers, the note and one view per line follow the new SRV.
            Panel1.Controls.Clear();
            cartTransaction = value;
            SourceTextBox.Text = value.Source;
            txtNote.DataBindings.Clear();
            txtNote.DataBindings.Add("Text", cartTransaction, "Note");
            cartTransaction.PropertyChanged += Transaction_PropertyChanged;
            cartTransaction.CartItems.CollectionChanged += CartItems_CollectionChanged;
            foreach (CartItem item in cartTransaction.CartItems)
            {
                AddItemView(item).DecrementQuantity = false;
            }

            Transaction_PropertyChanged(this, new PropertyChangedEventArgs(null));
            CartItems_CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }
    }

    private readonly TextBox SourceTextBox;

    public SrvControl(SRV srv) : base(srv)
    {
        // The source is free text: a supplier, a department or another store.
        SourceTextBox = new TextBox { Size = new Size(200, 24), Text = srv.Source, PlaceholderText = "Received from" };
        TableLayoutPanel1.Controls.Add(SourceTextBox, 0, 0);

        SubmitButton.Click += Submit_Transaction;
        ClearButton.Click += ClearButton_Click;
        SaveButton.Click += SaveButton_Click;
    }

    /// <summary>
    /// Receiving needs no stock or expiry check. A repeat add merges into the existing line, and
    /// on-hand rises by the quantity received.
    /// </summary>
    protected override bool AddCartItem(ISaleable item, decimal quantity)
    {
        lastItemAdded = item;
        CartItem myItem = Transaction.CartItems.Cast<CartItem>().Where(y =>
            y.Item.GetType() == item.GetType() && y.Item.ID == item.ID).FirstOrDefault();

        if (myItem != null)
        {
            myItem.Quantity += quantity;
        }
        else
        {
            myItem = new CartItem(item, quantity, DiscountType.Percentage, 0);
            AddItemView(myItem).DecrementQuantity = false;
            Transaction.CartItems.Add(myItem);
        }

        item.QuantityOnHand += quantity;
        Quantity = 1;
        return true;
    }

    /// <summary>
    /// A line that leaves takes its quantity back off on-hand, reversing the add.
    /// </summary>
    public override void Panel1_ControlRemoved(object sender, ControlEventArgs e)
    {
        if (e.Control is not CartItemView civ)
        {
            return;
        }

        Transaction.CartItems.Remove(civ.CartItem);
        if (!cartSubmitted)
            civ.CartItem.Item.QuantityOnHand -= civ.CartItem.Quantity;
    }

    /// <summary>
    /// The source must be named; otherwise a message is shown and false returned.
    /// </summary>
    private bool TakeSource()
    {
        if (string.IsNullOrWhiteSpace(SourceTextBox.Text))
        {
            MessageBox.Show("Enter where the stock was received from", "Galrirex Says:");
            return false;
        }

        Transaction.Source = SourceTextBox.Text.Trim();
        return true;
    }

    /// <summary>
    /// The first save adds the SRV; later saves alter it against the snapshot taken then.
    /// </summary>
    private async void SaveButton_Click(object sender, EventArgs e)
    {
        if (!TakeSource())
            return;

        if (Transaction.ID > 0 && TransactionCopy is not null)
        {
            try
            {
                FensatixResponse response = await SellingSession.AlterTransactionAsync(ActivitySession.CurrentSession, TransactionCopy, Transaction);
                if (!response.Status)
                {
                    MessageBox.Show(response.Response, "Galrirex Says:");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return;
        }

        try
        {
            FensatixResponse response = await SellingSession.AddTransactionAsync(ActivitySession.CurrentSession, Transaction);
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

        TransactionCopy = Transaction.DeepCopy();
        EditMode = true;
    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
        Reset();
    }

    private void Print()
    {
        InventoryTransactionPrintHelper helper = new InventoryTransactionPrintHelper(Transaction, true);
        // The same print options as the other carts; any other setting prints nothing.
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

    /// <summary>
    /// Adds or alters the SRV, then prints it, resets the screen and notifies listeners; on
    /// failure the cart stays for a retry.
    /// </summary>
    private async void Submit_Transaction(object sender, EventArgs e)
    {
        if (!TakeSource())
            return;

        try
        {
            FensatixResponse response;
            if (EditMode && TransactionCopy is not null)
            {
                response = await SellingSession.AlterTransactionAsync(ActivitySession.CurrentSession, TransactionCopy, Transaction);
            }
            else
            {
                // A copy is sent and its new ID copied back, as the issue cart does.
                SRV clone = Transaction.DeepCopy();
                response = await SellingSession.AddTransactionAsync(ActivitySession.CurrentSession, clone);
                Transaction.ID = clone.ID;
            }

            if (!response.Status)
            {
                MessageBox.Show(response.Response, "Galrirex Says:");
                return;
            }

            Print();
            ResetSavedCart(Reset);
            NotifyTransactionSaved();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Galrirex Says:");
        }
    }

    /// <summary>
    /// A new SRV from the same source, for the current user and location.
    /// </summary>
    internal void Reset()
    {
        Transaction = new SRV(Transaction.Source, ActivitySession.CurrentSession.HostUser.ID, ActivitySession.CurrentSession.Location);
        TransactionCopy = null;
        EditMode = false;
    }

    /// <summary>
    /// Inventory and services are refreshed from the API before the screen's data is loaded.
    /// </summary>
    public override async Task RefreshData()
    {
        await new InventoryApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();
        await new ServiceApiRepository(ApiClientProvider.HttpClient).RefreshAsync();
        await LoadDataAsync();
    }
}

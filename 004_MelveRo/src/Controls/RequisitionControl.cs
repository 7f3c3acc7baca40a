using System.ComponentModel;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using MelveRo.NonUI_Classes;

namespace MelveRo.Controls;

/// <summary>
/// Cart screen that requests stock for a named destination (a ward, a department), using a
/// Requisition as its transaction. Like the issue cart, lines hold their quantity off on-hand
/// while they are in the cart; a request may ask for more than is on hand.
/// </summary>
public class RequisitionControl : CartControl
{
    public new Requisition Transaction
    {
        get => (Requisition)cartTransaction;
        set
        {
            // Views of the previous lines leave first, which gives their quantities back to
            // on-hand; then the handlers, the note and one view per line follow the new
            // requisition.
            Panel1.Controls.Clear();
            cartTransaction = value;
            DestinationTextBox.Text = value.Destination;
            txtNote.DataBindings.Clear();
            txtNote.DataBindings.Add("Text", cartTransaction, "Note");
            cartTransaction.PropertyChanged += Transaction_PropertyChanged;
            cartTransaction.CartItems.CollectionChanged += CartItems_CollectionChanged;
            foreach (CartItem item in cartTransaction.CartItems)
            {
                AddItemView(item);
            }

            Transaction_PropertyChanged(this, new PropertyChangedEventArgs(null));
            CartItems_CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }
    }

    private readonly TextBox DestinationTextBox;

    public RequisitionControl(Requisition requisition) : base(requisition)
    {
        // The destination is free text: whoever the stock is requested for.
        DestinationTextBox = new TextBox { Size = new Size(200, 24), Text = requisition.Destination, PlaceholderText = "Requested for" };
        TableLayoutPanel1.Controls.Add(DestinationTextBox, 0, 0);

        SubmitButton.Click += Submit_Transaction;
        ClearButton.Click += ClearButton_Click;
        SaveButton.Click += SaveButton_Click;
    }

    /// <summary>
    /// A request needs no stock or expiry check. A repeat add merges into the existing line, and
    /// on-hand drops by the quantity requested until the line leaves the cart.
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
            AddItemView(myItem);
            Transaction.CartItems.Add(myItem);
        }

        item.QuantityOnHand -= quantity;
        Quantity = 1;
        return true;
    }

    /// <summary>
    /// The destination must be named; otherwise a message is shown and false returned.
    /// </summary>
    private bool TakeDestination()
    {
        if (string.IsNullOrWhiteSpace(DestinationTextBox.Text))
        {
            MessageBox.Show("Enter who the stock is requested for", "Galrirex Says:");
            return false;
        }

        Transaction.Destination = DestinationTextBox.Text.Trim();
        return true;
    }

    /// <summary>
    /// The first save adds the requisition; later saves alter it against the snapshot taken then.
    /// </summary>
    private async void SaveButton_Click(object sender, EventArgs e)
    {
        if (!TakeDestination())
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
    /// Adds or alters the requisition, then prints it, resets the screen and notifies listeners; on
    /// failure the cart stays for a retry.
    /// </summary>
    private async void Submit_Transaction(object sender, EventArgs e)
    {
        if (!TakeDestination())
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
                Requisition clone = Transaction.DeepCopy();
                response = await SellingSession.AddTransactionAsync(ActivitySession.CurrentSession, clone);
                Transaction.ID = clone.ID;
            }

            if (!response.Status)
            {
                MessageBox.Show(response.Response, "Galrirex Says:");
                return;
            }

            Print();
            Reset();
            NotifyTransactionSaved();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Galrirex Says:");
        }
    }

    /// <summary>
    /// A new requisition for the same destination, for the current user and location.
    /// </summary>
    internal void Reset()
    {
        Transaction = new Requisition(Transaction.Destination, ActivitySession.CurrentSession.HostUser.ID, ActivitySession.CurrentSession.Location);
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

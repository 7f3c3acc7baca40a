/*
 * Provides a sales cart built on CartControl, with customer selection, wholesale pricing, stock
 * and expiry checks, and saving or submitting the sale through SellingSession. Items enter through
 * AddCartItem, which either adds to a matching line or creates a new CartItem, and in both cases
 * lowers the item's on-hand quantity. A successful first save stores a deep copy in
 * TransactionCopy and turns on EditMode, so later saves and submits send that copy as the prior
 * state through AlterTransactionAsync. Submitting as paid opens a receipt dialog; otherwise the
 * sale is printed, and both paths then reset the cart.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using MelveRo.NonUI_Classes;

namespace MelveRo.Controls;

public class SaleControl : CartControl
{
    /// <summary>
    /// Puts the customer picker in cell (0,0) of the layout panel and wires the Submit, Clear and
    /// Save buttons and the customer-change handler; the transaction itself is handed to the base
    /// class.
    /// </summary>
    public SaleControl(CustomerView customerView, Sale inventoryTransaction) : base(inventoryTransaction)
    {
        this.CustomerView = customerView;
        TableLayoutPanel1.Controls.Add(CustomerView, 0, 0);
        SubmitButton.Click += Submit_Transaction;
        ClearButton.Click += ClearButton_Click;
        SaveButton.Click += SaveButton_Click;
        this.CustomerView.CustomerChanged += CustomerView_CustomerChanged;
    }
    public CustomerView CustomerView { get; set; }
    private bool isWholesale = false;
    public bool IsWholesale
    {
        get
        {
            return isWholesale;
        }

        set
        {
            // Setting the same value returns here, so prices are not rewritten and no change
            // notification is raised.
            if (isWholesale == value)
                return;

            // Switching reprices every existing line from its item's WholesalePrice or UnitPrice,
            // so any per-line price set by hand is overwritten.
            if (value)
            {
                foreach (ICartItem item in Transaction.CartItems)
                {
                    item.UnitPrice = item.Item.WholesalePrice;
                }
            }
            else
            {
                foreach (ICartItem item in Transaction.CartItems)
                {
                    item.UnitPrice = item.Item.UnitPrice;
                }
            }

            isWholesale = value;
            NotifyPropertyChanged();
        }
    }

    private void CartCheckBox_CheckStateChanged(object sender, EventArgs e)
    {
        if (sender is CheckBox checkBox)
        {

            // Only Checked means wholesale; Unchecked and Indeterminate both select retail
            // pricing.
            if (checkBox.CheckState == CheckState.Checked)
                IsWholesale = true;
            else
                IsWholesale = false;
        }
    }

    /// <summary>
    /// Returns false with a message when the stock or expiry rules reject the add. For example,
    /// with negative inventory disallowed, QuantityOnHand 3 and quantity 5 gives "Cannot Sell
    /// more", and QuantityOnHand 0 is out of stock whatever the quantity.
    /// </summary>
    protected override bool AddCartItem(ISaleable item, decimal quantity)
    {

        if (!FensatixSettings.Default.AllowNegativeInventory)
        {
            if (item.QuantityOnHand <= 0)
            {
                MessageBox.Show("Item is Out of Stock!", "Galrirex Says:");
                return false;
            }
            else if (item.QuantityOnHand < quantity)
            {
                MessageBox.Show("Cannot Sell more than you have!", "Galrirex Says:");
                return false;
            }
        }

        // Expiry Logic
        if (!FensatixSettings.Default.SellExpiredItem)
        {
            // Compares against local current time, so an item that expired earlier today is
            // already rejected.
            if (item.ExpiryDate < DateTime.Now)
            {
                MessageBox.Show("Cannot sell expired item!", "Galrirex Says:");
                return false;
            }
        }

        // Recorded before the merge check, so both the merge path and the new-line path update it.
        lastItemAdded = item;
        // Matches on runtime type as well as ID, so two saleable kinds that share an ID stay
        // separate lines; Cast throws if any cart entry is not a CartItem.
        var cItem = cartTransaction.CartItems.Cast<CartItem>().Where(y => y.Item.GetType() == item.GetType() && y.Item.ID == item.ID).FirstOrDefault();

        if (cItem is not null)
        {
            // A merged line keeps its current UnitPrice; the wholesale price is applied only when
            // a line is created.
            cItem.Quantity += quantity;
            // On-hand stock is lowered on the item object, so later adds see it. For example, with
            // 5 on hand, adding 2 and then 4 rejects the second add because 3 < 4.
            item.QuantityOnHand -= quantity;
            Quantity = 1;
            return true;
        }

        cItem = new CartItem(item, quantity);

        // Without wholesale mode the line keeps whatever price the CartItem constructor gave it.
        if (IsWholesale)
        {
            cItem.UnitPrice = cItem.Item.WholesalePrice;
        }

        AddItemView(cItem);
        cartTransaction.CartItems.Add(cItem);
        item.QuantityOnHand -= quantity;
        Quantity = 1;
        return true;
    }

    private void CustomerView_CustomerChanged(object sender, EventArgs e)
    {
        // Copies the newly selected customer into the sale; nothing happens when the cart holds
        // another transaction type.
        if (cartTransaction as Sale is not null)
        {
            ((Sale)cartTransaction).Customer = this.CustomerView.Customer;
        }
    }

    /// <summary>
    /// A sale with a positive ID and a stored copy is altered; otherwise it is added. Any failure
    /// shows a message and leaves EditMode and TransactionCopy unchanged.
    /// </summary>
    private async void SaveButton_Click(object sender, EventArgs e)
    {
        var tx = cartTransaction;
        if (tx is Sale sale)
        {
            if (sale.ID > 0 && TransactionCopy is not null)
            {
                try
                {
                    var result = await SellingSession.AlterTransactionAsync(ActivitySession.CurrentSession, TransactionCopy, sale);

                    if (!result.Status)
                    {
                        MessageBox.Show(result.Response, "Galrirex Says:");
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
                    var result = await SellingSession.AddTransactionAsync(ActivitySession.CurrentSession, sale);

                    if (!result.Status)
                    {
                        MessageBox.Show(result.Response, "Galrirex Says:");
                        return;
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }


                // A deep copy, so later edits to the live cart do not change the snapshot sent as
                // the previous state.
                TransactionCopy = (Sale)sale.DeepCopy();
                EditMode = true;
            }
        }
    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
        Reset();
    }

    /// <summary>
    /// "Print 1" prints with 1, "Print 2" with 2 and "Custom" with 0; any other setting prints
    /// nothing.
    /// </summary>
    void Print()
    {
        InventoryTransactionPrintHelper printHelper = new InventoryTransactionPrintHelper(cartTransaction, false);

        if (FensatixSettings.Default.SalesPrintOption == "Print 1")
        {
            printHelper.Print(1);
        }
        else if (FensatixSettings.Default.SalesPrintOption == "Print 2")
        {
            printHelper.Print(2);
        }
        else if (FensatixSettings.Default.SalesPrintOption == "Custom")
        {
            printHelper.Print(0);
        }

    }

    /// <summary>
    /// Shows the receipt control in a modal form 25 pixels taller than the control. After the
    /// dialog returns, the cart is reset and the saved notification is raised.
    /// </summary>
    private void GoToPayment(Sale sale)
    {
        NewReceiptControl receiptControl = new NewReceiptControl(sale);

        receiptControl.Location = new Point(0, 0);

        var form1 = new Form();
        form1.Height = receiptControl.Height + 25;
        form1.Width = receiptControl.Width;
        form1.Text = "New Receipt";
        form1.StartPosition = FormStartPosition.CenterScreen;
        // The form closes itself once the receipt control is removed from it.
        form1.ControlRemoved += (object sender, ControlEventArgs eventArgs) =>
        {
            form1.Close();
        };
        form1.Controls.Add(receiptControl);
        form1.ShowDialog();

        ResetSavedCart(Reset);
        NotifyTransactionSaved();
    }

    /// <summary>
    /// Branches on SubmitAsPaid, then on whether an edit is in progress. Every path sends a deep
    /// copy of the sale rather than the live cart. Paid submissions go to the receipt dialog, and
    /// unpaid ones print; both then reset the cart.
    /// </summary>
    private async void Submit_Transaction(object sender, EventArgs e)
    {
        var tx = cartTransaction;
        if (tx is Sale sale)
        {
            if (SubmitAsPaid)
            {
                try
                {
                    if (EditMode && TransactionCopy is not null)
                    {
                        var result = await SellingSession.AlterTransactionAsync(ActivitySession.CurrentSession, TransactionCopy, (Sale)sale.DeepCopy());

                        if (result.Status)
                        {
                            // The receipt gets yet another copy, separate from the one sent in the
                            // alter call.
                            GoToPayment((Sale)sale.DeepCopy());
                            return;
                        }
                        else
                        {
                            MessageBox.Show(result.Response, "Galrirex Says:");
                            return;
                        }
                    }
                    else
                    {
                        // Cast to ISale and then tested for Sale; the test fails only if the copy
                        // is not a Sale, which shows the type-error message.
                        var txCopy = (ISale)sale.DeepCopy();
                        if (txCopy is Sale tx2)
                        {
                            var result = await SellingSession.AddTransactionAsync(ActivitySession.CurrentSession, tx2);

                            if (result.Status)
                            {
                                GoToPayment(tx2);
                                return;
                            }
                            else
                            {
                                MessageBox.Show(result.Response, "Galrirex Says:");
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Transaction type error", "Galrirex Says:");
                        }
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Galrirex Says:");
                }
            }

            else
            {
                if (EditMode && TransactionCopy is not null)
                {
                    try
                    {
                        var result = await SellingSession.AlterTransactionAsync(ActivitySession.CurrentSession, TransactionCopy, (Sale)sale.DeepCopy());

                        if (result.Status)
                        {
                            Print();
                            ResetSavedCart(Reset);
                            NotifyTransactionSaved();
                        }
                        else
                        {
                            MessageBox.Show(result.Response, "Galrirex Says:");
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
                        var txCopy = (Sale)sale.DeepCopy();
                        var result = await SellingSession.AddTransactionAsync(ActivitySession.CurrentSession, txCopy);

                        if (result.Status)
                        {
                            // Copies the ID the add left on the copy into the live cart, because
                            // Print builds its output from cartTransaction.
                            this.cartTransaction.ID = txCopy.ID;
                            Print();
                            ResetSavedCart(Reset);
                            NotifyTransactionSaved();
                        }
                        else
                        {
                            MessageBox.Show(result.Response, "Galrirex Says:");
                        }
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Galrirex Says:");
                    }
                }
            }

        }
    }

    /// <summary>
    /// The customer selection is reset first so the new Sale takes the customer chosen after the
    /// reset.
    /// </summary>
    internal void Reset()
    {
        this.CustomerView.Reset_Selection();
        cartTransaction = new Sale(CustomerView.Customer, ActivitySession.CurrentSession.HostUser.ID, ActivitySession.CurrentSession.Location);
        Panel1.Controls.Clear();
        // Shows a zero total, formatted with N2 as "0.00" under an invariant-style culture.
        SubmitButton.Text = decimal.Zero.ToString("N2");
        ItemsCountButton.Text = (0).ToString();
        EditMode = false;
        txtNote.Text = string.Empty;
        // Clearing first matters: adding a second Text binding to the same control property
        // throws, and the old binding would still point at the discarded sale.
        txtNote.DataBindings.Clear();
        txtNote.DataBindings.Add("Text", cartTransaction, "Note");
        // Handlers are attached to the new Sale, so total and item updates keep reaching the
        // control after each reset.
        cartTransaction.PropertyChanged += Transaction_PropertyChanged;
        cartTransaction.CartItems.CollectionChanged += CartItems_CollectionChanged;
    }

    /// <summary>
    /// Reloads customers, then pulls inventory and services from the remote API one after another,
    /// and finally reloads the control's own data.
    /// </summary>
    public override async Task RefreshData()
    {
        await CustomerView.ReloadData();

        await new InventoryApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();
        await new ServiceApiRepository(ApiClientProvider.HttpClient).RefreshAsync();

        await LoadDataAsync();
    }

    /// <summary>
    /// Unlike RefreshData, this skips the remote inventory and service refresh.
    /// </summary>
    public async Task LoadFreshData()
    {
        CustomerView.LoadFreshData();
        await LoadDataAsync();
    }

    protected override void Transaction_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only TotalAmount changes update the button, which shows VatInclusiveTotal; for example,
        // 1234.5 appears as "1,234.50" under an en-US culture.
        if (e.PropertyName == "TotalAmount")
        {
            if (cartTransaction is Sale sale)
                SubmitButton.Text = sale.VatInclusiveTotal.ToString("N2");
        }
    }

}

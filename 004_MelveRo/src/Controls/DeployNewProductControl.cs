/*
 * A WinForms control for entering a new product and its inventory items. Assigning the Product
 * property binds the input controls to that product's properties. Save builds a fresh Product from
 * the control values, rebinds to it and sends it through ProductApiRepository. A successful save
 * disables BTNSave, and BTNAddInventory_Click reads that as the sign that the product exists. The
 * add-inventory step then fetches inventory items with GetInventoryByProductName, resets their
 * fields and adds a DeployNewInventoryControl for each to FLPItems.
 */
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;

namespace MelveRo.Controls;

public partial class DeployNewProductControl : UserControl
{
    private Product _product;

    public Product Product
    {
        get => _product;
        set
        {
            _product = value;
            // A null value clears the field, but the bindings to the previous product stay
            // attached.
            if (value == null)
                return;

            // Each control's bindings are cleared before adding, because WinForms throws if a
            // second binding targets the same control property.
            TBXName.DataBindings.Clear();
            // nameof yields only the member name ("Text" or "Value"), so naming another control's
            // member still binds this control's property.
            TBXName.DataBindings.Add(nameof(TBXBarcode.Text), Product, nameof(Product.Name));

            NUDOrderLevel.DataBindings.Clear();
            NUDOrderLevel.DataBindings.Add(nameof(NUDOrderLevel.Value), Product, nameof(Product.OrderLevel));

            NUDEmergencyOrderLevel.DataBindings.Clear();
            NUDEmergencyOrderLevel.DataBindings.Add(nameof(NUDOrderLevel.Value), Product,
                nameof(Product.EmergencyOrderLevel));

            NUDOptimumQuantity.DataBindings.Clear();
            NUDOptimumQuantity.DataBindings.Add(nameof(NUDOrderLevel.Value), Product,
                nameof(Product.OptimumQuantity));

            NUDOpeningBalance.DataBindings.Clear();
            NUDOpeningBalance.DataBindings.Add(nameof(NUDOrderLevel.Value), Product,
                nameof(Product.OpeningBalance));
            // The current balance is copied once for the session's location, not bound, so it
            // changes only when Product is assigned again.
            NUDCurrentBalance.Value = value.GetCurrentBalanceAtLocation(ActivitySession.CurrentSession.Location.ID);

            NUDDefaultMarkup.DataBindings.Clear();
            NUDDefaultMarkup.DataBindings.Add(nameof(NUDOrderLevel.Value), Product,
                nameof(Product.DefaultMarkUpPercent));

            CHKIsinactive.DataBindings.Clear();
            CHKIsinactive.DataBindings.Add(nameof(CHKIsinactive.Checked), Product, nameof(Product.IsInactive));

            TBXBarcode.DataBindings.Clear();
            TBXBarcode.DataBindings.Add(nameof(TBXBarcode.Text), Product, nameof(Product.Barcode));

            CBXGroup.DataBindings.Clear();
            CBXGroup.DataBindings.Add(nameof(CBXGroup.Text), Product, nameof(Product.Group));

            BTNAddInventory.DataBindings.Clear();
            BTNAddInventory.DataBindings.Add(nameof(BTNAddInventory.Enabled), Product, nameof(Product.Active));
        }
    }

    public DeployNewProductControl(Product product)
    {
        InitializeComponent();
        CBXGroup.Items.AddRange(ProductApiRepository.Groups.ToArray());
        CBXGroup.SelectedText = ItemGroupApiRepository.Default.Name;
        // Assigned last, so the group list and default group text already exist when the bindings
        // are added.
        Product = product;
    }

    private async void BTNSave_Click(object sender, EventArgs e)
    {
        // The bound instance is not reused. The integer fields are truncated by the casts, a
        // whitespace-only barcode becomes null, and the markup stays decimal.
        var product = new Product(TBXName.Text, ActivitySession.CurrentSession.HostUser.ID, CBXGroup.Text,
            (int)NUDOpeningBalance.Value)
        {
            Barcode = string.IsNullOrWhiteSpace(TBXBarcode.Text) ? null : TBXBarcode.Text,
            OrderLevel = (int)NUDOrderLevel.Value,
            OptimumQuantity = (int)NUDOptimumQuantity.Value,
            EmergencyOrderLevel = (int)NUDEmergencyOrderLevel.Value,
            DefaultMarkUpPercent = NUDDefaultMarkup.Value,
            IsInactive = CHKIsinactive.Checked
        };
        // Rebinding through the setter points later edits and BTNAddInventory's Enabled state at
        // the saved instance.
        Product = product;
        var productApiRepository = new ProductApiRepository(ApiClientProvider.HttpClient);
        try
        {
            var result = await productApiRepository.SaveAsync(Product);
            if (result.Status)
            {
                MessageBox.Show("Success!", "Galrirex Says: ");
                // BTNSave.Enabled doubles as the "not yet saved" flag that BTNAddInventory_Click
                // checks.
                BTNSave.Enabled = false;
            }
            else
            {
                MessageBox.Show("Failed, Try Again", "Galrirex Says: ");
            }
        }
        catch (Exception exception)
        {
            // On failure or exception Save stays enabled, so the user can retry.
            MessageBox.Show(exception.Message + ": Failed", "Galrirex Says: ");
        }
    }

    private void BTNClose_Click(object sender, EventArgs e)
    {
        // Assumes the control is hosted on a form, because ParentForm is null otherwise.
        ParentForm.Close();
    }

    private async void BTNAddInventory_Click(object sender, EventArgs e)
    {
        if (BTNSave.Enabled)
        {
            MessageBox.Show("Save Current Product First!", "Galrirex Says:");
            return;
        }

        // A Progress<int> created on the UI thread runs its callback there, so ProgressBar1 is
        // touched only on the UI thread.
        IProgress<int> progress = new Progress<int>(value => { ProgressBar1.Value = value; });

        progress.Report(50); // Simulating progress
        try
        {
            var inventoryApiRepository = new InventoryApiRepository(ApiClientProvider.HttpClient);
            var items = await inventoryApiRepository.GetInventoryByProductName(Product);
            // A null or empty result adds nothing and shows no message.
            if (items != null && items.Any())
                foreach (var inventoryItem in items)
                {
                    // Each item is reset: ID, stock, usage and opening balance are set to zero,
                    // the shelf to "Unshelved", and it is reattached to this product, the session
                    // location and the host user.
                    inventoryItem.ID = 0;
                    inventoryItem.LastUsed = DateTime.Now;
                    inventoryItem.IsInactive = false;
                    inventoryItem.Product = Product;
                    inventoryItem.Shelf = "Unshelved";
                    inventoryItem.QuantityOnHand = 0;
                    inventoryItem.UsageIndex = 0;
                    inventoryItem.OpeningBalance = 0;
                    inventoryItem.Location = ActivitySession.CurrentSession.Location;
                    inventoryItem.SetAssociatedUser(ActivitySession.CurrentSession.HostUser.ID);
                    var deployNewInventoryControl =
                        new DeployNewInventoryControl(Product, inventoryItem)
                        {
                            Margin = new Padding(0, 10, 0, 10),
                            Width = FLPItems.Width - 10
                        };
                    // FLPItems is never cleared, so each click appends another full set of
                    // editors.
                    FLPItems.Controls.Add(deployNewInventoryControl);
                }
        }
        catch (Exception exception)
        {
            MessageBox.Show(exception.Message + ": Failed", "Galrirex Says: ");
        }

        progress.Report(50); // Simulating progress
    }

    private void CBXGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Writes the group straight to the product alongside the Text binding, and is skipped when
        // no product is set.
        if (_product != null)
            _product.Group = CBXGroup.Text;
    }
}

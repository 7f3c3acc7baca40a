using System;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.Core.DTO.Base;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;

namespace MelveRo.Controls
{
    /// <summary>
    /// One stock line of a newly saved product: where it is held, its batch and expiry, how many
    /// there are and what they cost and sell for. DeployNewProductControl lists one per line.
    /// </summary>
    public partial class DeployNewInventoryControl : UserControl
    {
        private readonly Inventory inventory;

        public DeployNewInventoryControl(Product product, Inventory inventory)
        {
            InitializeComponent();
            this.inventory = inventory;

            ProductLabel.Text = product.Name;
            CBXLocation.DataSource = BusinessLocationApiRepository.All;
            CBXLocation.DisplayMember = "Name";
            // Matched by ID, so the line's location is found whichever object holds it.
            CBXLocation.ValueMember = "ID";
            CBXLocation.SelectedValue = inventory.Location.ID;
            TBXBatchNo.Text = inventory.BatchNo;
            // A line without an expiry date leaves the picker on today; the picker cannot show
            // dates before 1753.
            if (inventory.ExpiryDate >= DateTimePicker.MinimumDateTime)
            {
                DTPExpiryDate.Value = inventory.ExpiryDate;
            }
            NUDQuantity.Value = inventory.QuantityOnHand;
            NUDCost.Value = inventory.UnitCost;
            NUDPrice.Value = inventory.UnitPrice;
        }

        /// <summary>
        /// Saves the line as a new inventory item. Save is then disabled, since a second save
        /// would create the line twice.
        /// </summary>
        private async void BTNSave_Click(object sender, EventArgs e)
        {
            inventory.Location = (IBusinessLocation)CBXLocation.SelectedItem;
            inventory.BatchNo = TBXBatchNo.Text;
            // The picker shows only month and year, so the expiry day is fixed at 28, which exists
            // in every month.
            inventory.ExpiryDate = new DateTime(DTPExpiryDate.Value.Year, DTPExpiryDate.Value.Month, 28);
            // A new line opens with the quantity it is deployed with.
            inventory.QuantityOnHand = NUDQuantity.Value;
            inventory.OpeningBalance = NUDQuantity.Value;
            inventory.UnitCost = NUDCost.Value;
            inventory.UnitPrice = NUDPrice.Value;

            try
            {
                var result = await new InventoryApiRepository(ApiClientProvider.HttpClient).SaveAsync(inventory);
                if (result.Status)
                {
                    MessageBox.Show("Success!", "Galrirex Says: ");
                    BTNSave.Enabled = false;
                }
                else
                {
                    MessageBox.Show("Failed, Try Again", "Galrirex Says: ");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
            }
        }

        /// <summary>
        /// Takes the line off the list. A line already saved stays saved.
        /// </summary>
        private void BTNRemove_Click(object sender, EventArgs e)
        {
            Parent?.Controls.Remove(this);
            Dispose();
        }
    }
}

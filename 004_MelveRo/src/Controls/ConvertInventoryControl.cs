/*
 * Converts a quantity of one inventory item into another. The constructor takes the source item
 * and shows its name and batch. A search fills the grid, and selecting a row sets TargetItem.
 * Submit checks the two numeric inputs against the source and target, then sends the conversion to
 * the API. On success it closes the hosting form.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Inventory;

namespace MelveRo.Controls
{
    public partial class ConvertInventoryControl : UserControl
    {
        public ConvertInventoryControl(Inventory sourceItem)
        {
            // InitializeComponent must run first because it creates the label and grid used below.
            // Turning off AutoGenerateColumns keeps the grid to the nine designer columns, which
            // bind by DataPropertyName.
            InitializeComponent();
            SourceItem = sourceItem;
            SourceItemLabel.Text = sourceItem.Name + ", " + sourceItem.BatchNo;
            itmdgv.AutoGenerateColumns = false;
        }

        public Inventory? SourceItem { get; set; }
        public Inventory? TargetItem { get; set; }
        public decimal Quantity { get; set; }
        public decimal Ratio { get; set; }

        private async void Button1_Click(object? sender, EventArgs e)
        {
            var results = await InventoryApiRepository.SearchInventoryAsync(SearchTextBox.Text);
            // An empty result leaves the grid showing the rows from the previous search instead of
            // clearing them.
            if (results.Any()) { 
                itmdgv.DataSource = results;
            }
        }

        private void Itmdgv_SelectionChanged(object? sender, EventArgs e)
        {
            if (itmdgv != null) {
                // Only the first selected row is used, or null when nothing is selected. With
                // full-row selection this is the highlighted row.
                if ((itmdgv.SelectedRows.Count > 0 ? itmdgv.SelectedRows[0] : null) is { } selectedRow)
                {
                    // A row not bound to an Inventory object leaves TargetItem and its label
                    // unchanged.
                    if (selectedRow.DataBoundItem is Inventory inventory)
                    {
                        TargetItem = inventory;
                        TargetItemLabel.Text = inventory.Name + ", " + inventory.BatchNo;
                    }
                }
            }
        }

        private async void SubmitButton_Click(object? sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure, showing one message. For
            // example, quantity 5 and ratio 2 against a source with 3 on hand pass the positivity
            // checks but fail the last one.
            if (TargetItem == null)
            {
                MessageBox.Show("Invalid Target Item!");
            }
            else if (TargetItem.ID == SourceItem.ID)
            {
                MessageBox.Show("Source and Target Item cannot be the same!");
            }
            else if (QuantityCustomNumericUpDown1.Value <= 0)
            {
                MessageBox.Show("Quantity must be greater than zero!");
            }
            else if (RatioCustomNumericUpDown2.Value <= 0)
            {
                MessageBox.Show("Conversion Ratio must be greater than zero!");
            }
            else if (QuantityCustomNumericUpDown1.Value > SourceItem.QuantityOnHand)
            {
                MessageBox.Show("Quantity cannot be greater than available quantity in source item!");
            }
            else
            {
                var sourceItemId = SourceItem.ID;
                var targetItemId = TargetItem.ID;
                var quantity = QuantityCustomNumericUpDown1.Value;
                var ratio = RatioCustomNumericUpDown2.Value;
                var response = await new InventoryApiRepository(ApiClientProvider.HttpClient).ConvertInventoryAsync(
                    sourceItemId, targetItemId, quantity, ratio);
                if (response.Status)
                {
                    MessageBox.Show("Success!");
                    // ParentForm is null when the control is not hosted in a form, and then
                    // nothing is closed.
                    ParentForm?.Close();
                }
                else
                {
                    // On failure the API's Response text is shown and the control stays open for
                    // another attempt.
                    MessageBox.Show(response.Response);
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core;
using Fensatix.Core.StockTaking;

namespace MelveRo.Controls
{
    /// <summary>
    /// Stock-take editor: the inventory of the session's location as tiles on the left, and the
    /// counted lines of the document, one StockItemView each, on the right. A click on a tile
    /// counts one more of that item. Save posts a new document, or puts an edited one.
    /// </summary>
    public partial class StcControl : UserControl
    {
        private readonly StockTakeDocument document;
        private readonly bool isEditing;

        /// <summary>
        /// Lines counted in this editor while adding items to a saved document; they join the
        /// document's own lines only when it is saved.
        /// </summary>
        private readonly List<StockItem> addedItems = [];

        /// <summary>
        /// When set, the editor shows only the lines being added to the document, and Save appends
        /// them to it.
        /// </summary>
        public bool AddingItems { get; set; }

        /// <param name="document">The document to count into.</param>
        /// <param name="isEditing">True for a saved document whose lines are changed; false for a
        /// new one, or for a saved one with AddingItems.</param>
        public StcControl(StockTakeDocument document, bool isEditing)
        {
            InitializeComponent();
            this.document = document;
            this.isEditing = isEditing;
        }

        private IList<StockItem> Lines => AddingItems ? addedItems : document.Items;

        /// <summary>
        /// Fetches the inventory, then rebuilds the tiles and the line views.
        /// </summary>
        public async Task LoadDataAsync()
        {
            await new InventoryApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();

            StockDatePicker.Value = document.ID > 0 ? document.StockDate : DateTime.Today;

            ItemsFlowLayoutPanel.SuspendLayout();
            foreach (Control tile in ItemsFlowLayoutPanel.Controls.Cast<Control>().ToList())
            {
                tile.Dispose();
            }
            foreach (var inventory in InventoryCache.ActiveInventory)
            {
                var tile = new CostBasedSmallItemView(inventory);
                tile.AddToCart += ItemTile_AddToCart;
                ItemsFlowLayoutPanel.Controls.Add(tile);
            }
            ItemsFlowLayoutPanel.ResumeLayout();

            // Removing the old views must not drop their lines, so the handler is off meanwhile.
            LinesFlowLayoutPanel.ControlRemoved -= LinesFlowLayoutPanel_ControlRemoved;
            LinesFlowLayoutPanel.Controls.Clear();
            LinesFlowLayoutPanel.ControlRemoved += LinesFlowLayoutPanel_ControlRemoved;
            foreach (var line in Lines)
            {
                line.PropertyChanged -= Line_PropertyChanged;
                line.PropertyChanged += Line_PropertyChanged;
                LinesFlowLayoutPanel.Controls.Add(new StockItemView(line));
            }
            UpdateTotals();
        }

        /// <summary>
        /// One more of the item: a new line counted by the session's user, or one added to the
        /// item's line.
        /// </summary>
        private void ItemTile_AddToCart(object? sender, EventArgs e)
        {
            if (sender is not SmallItemView { Item: Inventory inventory })
                return;

            var line = Lines.FirstOrDefault(x => x.InventoryItem.ID == inventory.ID);
            if (line is not null)
            {
                line.Quantity += 1;
            }
            else
            {
                line = new StockItem(inventory, 1, ApplicationUserApiRepository.AllById[ActivitySession.CurrentSession.HostUser.ID])
                {
                    CostPrice = inventory.UnitCost,
                    SellingPrice = inventory.UnitPrice,
                    ExpiryDate = inventory.ExpiryDate
                };
                line.PropertyChanged += Line_PropertyChanged;
                Lines.Add(line);
                LinesFlowLayoutPanel.Controls.Add(new StockItemView(line));
            }
            UpdateTotals();
        }

        /// <summary>
        /// A line view removes itself; its line leaves the document with it.
        /// </summary>
        private void LinesFlowLayoutPanel_ControlRemoved(object? sender, ControlEventArgs e)
        {
            if (e.Control is StockItemView view)
            {
                Lines.Remove(view.StockItem);
                UpdateTotals();
            }
        }

        private void Line_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateTotals();
        }

        private void UpdateTotals()
        {
            TotalsLabel.Text = $"{Lines.Count} items, at cost {Lines.Sum(x => x.TotalCost):N2}, at sale {Lines.Sum(x => x.TotalPrice):N2}";
        }

        /// <summary>
        /// The document takes the stock date, its totals over all lines and the session's user as a
        /// participant, then is posted when new or put otherwise. Adding items goes through the put
        /// of the whole document.
        /// </summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            var user = ApplicationUserApiRepository.AllById[ActivitySession.CurrentSession.HostUser.ID];

            if (AddingItems)
            {
                foreach (var line in addedItems)
                {
                    document.Items.Add(line);
                }
            }

            document.StockDate = StockDatePicker.Value.Date;
            document.TotalValueAtCost = document.Items.Sum(x => x.TotalCost);
            document.TotalValueAtSale = document.Items.Sum(x => x.TotalPrice);
            if (!document.Participants.Any(x => x.ID == user.ID))
            {
                document.Participants.Add(user);
            }

            var repository = new StockTakeDocumentApiRepository(ApiClientProvider.HttpClient);
            FensatixResponse response;
            if (isEditing || document.ID > 0)
            {
                response = await repository.UpdateAsync(document);
            }
            else
            {
                document.CreatedBy = user;
                document.DocumentDate = DateTime.Now;
                response = await repository.SaveAsync(document);
            }

            if (!response.Status)
            {
                // The added lines go back out of the document, so that a retry does not add them
                // twice.
                if (AddingItems)
                {
                    foreach (var line in addedItems)
                    {
                        document.Items.Remove(line);
                    }
                }
                MessageBox.Show(response.Response, "Galrirex Says:");
                return;
            }

            if (AddingItems)
            {
                addedItems.Clear();
                LinesFlowLayoutPanel.ControlRemoved -= LinesFlowLayoutPanel_ControlRemoved;
                LinesFlowLayoutPanel.Controls.Clear();
                LinesFlowLayoutPanel.ControlRemoved += LinesFlowLayoutPanel_ControlRemoved;
                UpdateTotals();
            }
            MessageBox.Show("Saved!", "Galrirex Says:");
        }
    }
}

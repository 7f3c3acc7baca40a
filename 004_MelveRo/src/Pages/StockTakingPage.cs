/*
 * A stock-taking page that lists either stock take documents or discrepancy reports in the left
 * grid and shows a detail, edit or new-document control in the right cell of the table layout.
 * Data comes from two API repositories and is copied into the Items and Reports binding lists,
 * which are kept as the same list instances and only cleared and refilled. The toolbar combo box
 * and ReloadDataAsync both rebuild the grid columns by hand before binding the matching list. The
 * context menu handlers read the selected row's bound object and choose a control by its type.
 * IsBusy and a progress bar track a reload in progress.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core.StockTaking;
using MelveRo.Controls;

namespace MelveRo.Pages
{
    public partial class StockTakingPage
    {
        public StockTakingPage()
        {
            // InitializeComponent must run first because the binding and grid settings below use
            // the controls it creates.
            this.InitializeComponent();
            // Binds the progress bar's Value to this page's IsBusy property; the binding learns of
            // changes through the PropertyChanged event raised by NotifyPropertyChanged.
            progressBar1.DataBindings.Add("Value", this, "IsBusy");
            // Columns are built by hand for each list, so automatic columns are turned off;
            // otherwise binding a list would add a column for every public property.
            DataGridView6.AutoGenerateColumns = false;
        }


        /// <summary>
        /// Starts a blank stock take document and shows it in an StcControl in the right cell.
        /// Passing false as the second argument is what separates this from editing, which passes
        /// true.
        /// </summary>
        private async void NewStockDocToolStripButton_Click(object sender, EventArgs e)
        {
            var doc = new StockTakeDocument();
            NewStockControl = new StcControl(doc, false) { Dock = DockStyle.Fill };
            // Data is loaded before the control is placed, so the control appears already filled.
            await NewStockControl.LoadDataAsync();

            // Cell (1, 0) holds at most one detail control; whatever occupies it is removed before
            // the new one is added there.
            TableLayoutPanel1.Controls.Remove(TableLayoutPanel1.GetControlFromPosition(1, 0));
            TableLayoutPanel1.Controls.Add(NewStockControl, 1, 0);
        }

        private void ViewMenuItem_Click(object sender, EventArgs e)
        {
            // The context menu cancels itself when no row is selected, so index 0 exists whenever
            // this handler runs from the menu.
            var item = DataGridView6.SelectedRows[0].DataBoundItem;

            // The bound object's runtime type decides the view: a document opens a
            // StockViewControl, and a report opens a StockReportControl.
            if (item is StockTakeDocument doc)
            {
                var stockView = new StockViewControl(doc)
                {
                    Dock = DockStyle.Fill
                };


                TableLayoutPanel1.Controls.Remove(TableLayoutPanel1.GetControlFromPosition(1, 0));
                TableLayoutPanel1.Controls.Add(stockView, 1, 0);

                return;
            }

            if (item is StockDiscrepancyReport report)
            {
                var discView = new StockReportControl(report)
                {
                    Dock = DockStyle.Fill
                };

                TableLayoutPanel1.Controls.Remove(TableLayoutPanel1.GetControlFromPosition(1, 0));
                TableLayoutPanel1.Controls.Add(discView, 1, 0);

                return;
            }

        }

        /// <summary>
        /// Switches the grid between the two lists: index 0 loads stock take documents and index 1
        /// loads discrepancy reports. Any other index leaves the grid unchanged.
        /// </summary>
        private async void ToolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An open StcControl is reloaded first so the right-hand control stays in step
                // with the freshly loaded lists.
                if (NewStockControl is not null)
                {
                    await NewStockControl.LoadDataAsync();
                }

                if (ToolStripComboBox1.SelectedIndex == 0)
                {
                    var stockRepo = new StockTakeDocumentApiRepository(ApiClientProvider.HttpClient);
                    var items = await stockRepo.Load_StockDocsAsync();
                    // The existing BindingList is cleared and refilled rather than replaced, so
                    // anything already bound to Items sees the new rows through list change
                    // notifications.
                    this.Items.Clear();

                    foreach (var item in items)
                    {
                        Items.Add(item);
                    }

                    // Refresh display
                    DataGridView6.Columns.Clear();

                    // Each DataPropertyName must match a property of StockTakeDocument exactly, or
                    // the cells stay empty.
                    var StockIDColumn = new DataGridViewColumn()
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        Name = "StockIDColumn",
                        HeaderText = "ID",
                        DataPropertyName = "ID"
                    };

                    var StockDateColumn = new DataGridViewColumn()
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        Name = "StockDateColumn",
                        HeaderText = "Stock Date",
                        DataPropertyName = "StockDate"
                    };

                    var StockTotalCostColumn = new DataGridViewColumn()
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        Name = "StockTotalCostColumn",
                        HeaderText = "Total Cost",
                        DataPropertyName = "TotalValueAtCost"
                    };

                    var StockTotalPriceColumn = new DataGridViewColumn()
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        Name = "StockTotalPriceColumn",
                        HeaderText = "Total Price ",
                        DataPropertyName = "TotalValueAtSale"
                    };

                    // "N2" shows two decimal places with group separators, so 1234.5 shows as
                    // 1,234.50 in an English culture.
                    StockTotalCostColumn.DefaultCellStyle.Format = "N2";
                    StockTotalPriceColumn.DefaultCellStyle.Format = "N2";

                    DataGridView6.Columns.AddRange(new[]
                    {
                     StockIDColumn,
                     StockDateColumn,
                     StockTotalCostColumn,
                     StockTotalPriceColumn});

                    // The DataSource is set after the columns exist, so the rows fill the
                    // hand-made columns.
                    DataGridView6.DataSource = Items;
                }
                else if (ToolStripComboBox1.SelectedIndex == 1)
                {
                    // Same steps as the document branch, using the report repository and the
                    // Reports list.
                    var reportRepo = new StockDiscrepancyReportApiRepository(ApiClientProvider.HttpClient);
                    var reports = await reportRepo.Load_ReportsAsync();
                    Reports.Clear();

                    foreach (var report in reports)
                    {
                        Reports.Add(report);
                    }

                    // Refresh display
                    DataGridView6.Columns.Clear();

                    var ReportIDColumn = new DataGridViewColumn()
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        Name = "ReportIDColumn",
                        HeaderText = "ID",
                        DataPropertyName = "ID"
                    };

                    var ReportDateColumn = new DataGridViewColumn()
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        Name = "ReportDateColumn",
                        HeaderText = "Report Date",
                        DataPropertyName = "ReportDate"
                    };

                    var ReportDifferentialColumn = new DataGridViewColumn()
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        Name = "ReportCostDifferentialColumn",
                        HeaderText = "Cost Differential",
                        DataPropertyName = "NetDifferenceCost"
                    };

                    var ReportPriceDifferentialColumn = new DataGridViewColumn()
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        Name = "ReportPriceDifferentialColumn",
                        HeaderText = "Price Differential",
                        DataPropertyName = "NetDifferenceSale"
                    };

                    ReportDifferentialColumn.DefaultCellStyle.Format = "N2";
                    ReportPriceDifferentialColumn.DefaultCellStyle.Format = "N2";

                    DataGridView6.Columns.AddRange(new[]
                    {
                     ReportIDColumn,
                     ReportDateColumn,
                     ReportDifferentialColumn,
                     ReportPriceDifferentialColumn});

                    DataGridView6.DataSource = Reports;
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged; because the handler is async void, it
                // surfaces on the UI synchronization context.
                throw;
            }
        }

        /// <summary>
        /// Asks for confirmation and, for a stock take document, deletes it through the API by its
        /// ID. Reports only get a message.
        /// </summary>
        private async void DeleteStockDocMenuItem_Click(object sender, EventArgs e)
        {
            var confirm = MessageBox.Show("Selected Document will be Deleted! Continue",
                            "Galrirex Says:", MessageBoxButtons.YesNo);
            // The box offers only Yes and No, so any answer other than No goes on to delete.
            if (confirm == DialogResult.No)
            {
                return;
            }

            var item = DataGridView6.SelectedRows[0].DataBoundItem;

            if (item is StockTakeDocument doc)
            {
                var stockRepo = new StockTakeDocumentApiRepository(ApiClientProvider.HttpClient);
                await stockRepo.DeleteAsync(doc.ID);

                MessageBox.Show("Deleted!", "Galrirex Says:");

                return;
            }

            if (item is StockDiscrepancyReport)
            {
                MessageBox.Show("Not Implemented Yet!", "Galrirex Says:");
            }
        }

        private async void EditMenuItem_Click(object sender, EventArgs e)
        {
            // Edit passes true as the second StcControl argument. New and Add Items pass false.
            var item = DataGridView6.SelectedRows[0].DataBoundItem;

            if (item is StockTakeDocument doc)
            {
                NewStockControl = new StcControl(doc, true) { Dock = DockStyle.Fill };
                await NewStockControl.LoadDataAsync();

                TableLayoutPanel1.Controls.Remove(TableLayoutPanel1.GetControlFromPosition(1, 0));
                TableLayoutPanel1.Controls.Add(NewStockControl, 1, 0);

                return;
            }

            // Reports cannot be edited. The Opening handler already hides Edit while the reports
            // list is bound, so this branch only shows a message.
            if (item is StockDiscrepancyReport)
            {
                MessageBox.Show("Not Implemented Yet!", "Galrirex Says:");
            }
        }

        private async void AddItemsMenuItem_Click(object sender, EventArgs e)
        {
            var item = DataGridView6.SelectedRows[0].DataBoundItem;

            if (item is StockTakeDocument doc)
            {
                // Opens the selected document in a StcControl with AddingItems set to true.
                NewStockControl = new StcControl(doc, false) { Dock = DockStyle.Fill, AddingItems = true };
                await NewStockControl.LoadDataAsync();

                TableLayoutPanel1.Controls.Remove(TableLayoutPanel1.GetControlFromPosition(1, 0));
                TableLayoutPanel1.Controls.Add(NewStockControl, 1, 0);

                return;
            }

            if (item is StockDiscrepancyReport)
            {
                MessageBox.Show("Not Implemented Yet!", "Galrirex Says:");
            }
        }

        /// <summary>
        /// Runs before the menu shows. It cancels the menu when nothing can be acted on and chooses
        /// which items fit the bound list.
        /// </summary>
        private void ContextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling here is what lets the click handlers read SelectedRows[0] without a count
            // check.
            if (DataGridView6.DataSource is null || DataGridView6.SelectedRows.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            // A reference comparison against the Reports list decides whether reports are shown.
            if (DataGridView6.DataSource == Reports)
            {
                AddItemsMenuItem.Visible = false;
                EditMenuItem.Visible = false;
            }
            else
            {
                // Visibility persists between openings, so it is restored here after a reports
                // view hid the items.
                AddItemsMenuItem.Visible = true;
                EditMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// Reloads both lists from the API and leaves the grid showing stock take documents,
        /// whatever the combo box currently shows.
        /// </summary>
        public override async Task ReloadDataAsync()
        {
            try
            {
                // The IsBusy guard keeps a second call from overlapping one already running. This
                // early return happens before IsBusy is set, so the running reload keeps its flag.
                if (IsBusy == true)
                {
                    return;
                }

                IsBusy = true;

                if (NewStockControl is not null)
                {
                    await NewStockControl.LoadDataAsync();
                }

                // The steps add 30 + 30 + 5 + 30 + 4 = 99, so a bar starting at 0 ends at 99 of
                // the default maximum of 100.
                progressBar1.Value += 30;
                var stockRepo = new StockTakeDocumentApiRepository(ApiClientProvider.HttpClient);
                var items = await stockRepo.Load_StockDocsAsync();
                progressBar1.Value += 30;
                Items.Clear();

                foreach (var item in items)
                {
                    Items.Add(item);
                }

                progressBar1.Value += 5;
                var reportRepo = new StockDiscrepancyReportApiRepository(ApiClientProvider.HttpClient);
                var reports = await reportRepo.Load_ReportsAsync();
                progressBar1.Value += 30;
                
                Reports.Clear();
                foreach (var report in reports)
                {
                    Reports.Add(report);
                }

                progressBar1.Value += 4;
                // Refresh display
                DataGridView6.Columns.Clear();

                var StockIDColumn = new DataGridViewColumn()
                {
                    CellTemplate = new DataGridViewTextBoxCell(),
                    Name = "StockIDColumn",
                    HeaderText = "ID",
                    DataPropertyName = "ID"
                };

                var StockDateColumn = new DataGridViewColumn()
                {
                    CellTemplate = new DataGridViewTextBoxCell(),
                    Name = "StockDateColumn",
                    HeaderText = "Stock Date",
                    DataPropertyName = "StockDate"
                };

                var StockTotalCostColumn = new DataGridViewColumn()
                {
                    CellTemplate = new DataGridViewTextBoxCell(),
                    Name = "StockTotalCostColumn",
                    HeaderText = "Total Cost",
                    DataPropertyName = "TotalValueAtCost"
                };

                var StockTotalPriceColumn = new DataGridViewColumn()
                {
                    CellTemplate = new DataGridViewTextBoxCell(),
                    Name = "StockTotalPriceColumn",
                    HeaderText = "Total Price ",
                    DataPropertyName = "TotalValueAtSale"
                };

                StockTotalCostColumn.DefaultCellStyle.Format = "N2";
                StockTotalPriceColumn.DefaultCellStyle.Format = "N2";

                DataGridView6.Columns.AddRange(new[]
                {
                     StockIDColumn,
                     StockDateColumn,
                     StockTotalCostColumn,
                     StockTotalPriceColumn});

                // Binds Items unless the grid is already bound to it, so the document columns match.
                if (DataGridView6.DataSource != Items)
                {
                    DataGridView6.DataSource = Items;
                }

                // IsBusy is cleared on success here and on failure in the catch, so a failed
                // reload does not block later reloads.
                IsBusy = false;
            }
            catch (Exception)
            {
                // Reset before rethrowing so the guard at the top lets the next call through.
                IsBusy = false;
                throw;
            }
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged only when it differs from the stored value.
        /// It returns whether a change happened, so storing 3 over 3 returns false and raises
        /// nothing. Object.Equals handles a null on either side.
        /// </summary>
        protected override bool SetProperty<T>(T value, ref T storage, string propertyName)
        {
            if (Equals(storage, value))
                return false;

            storage = value;
            NotifyPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// CallerMemberName fills in the calling member's name when no argument is given, so a
        /// property setter can call this with no arguments.
        /// </summary>
        protected override void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Data bindings such as the progress bar's listen to this event for property changes.
        /// </summary>
        public override event PropertyChangedEventHandler PropertyChanged;
    }
}

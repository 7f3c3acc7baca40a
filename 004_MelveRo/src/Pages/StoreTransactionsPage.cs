/*
 * Hosts three inventory transaction editors (SIV, SRV and Requisition) next to three read-only
 * grids of today's saved vouchers, and swaps the editors in and out of one layout slot. The
 * constructor builds all three editors up front; the toolbar combo box's selection handler then
 * moves the chosen one into column 0 of TableLayoutPanel1 and refreshes it. ReloadDataAsync
 * refreshes whichever editor is showing, then reloads every grid from its API repository. Each
 * grid's context menu views, reprints, edits or deletes the selected rows, and the edit handlers
 * send a fetched record back into the matching editor.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core;
using MelveRo.Controls;
using MelveRo.NonUI_Classes;
using static Fensatix.Core.ActivitySession;


namespace MelveRo.Pages
{
    public partial class StoreTransactionsPage : IFensatixPage
    {
        public StoreTransactionsPage()
        {
            // Must run first, because every line below uses the combo box, grids and panels it
            // creates.
            InitializeComponent();
            // The order of these strings fixes the indices: SIV is 0, SRV is 1 and Requisition is
            // 2. Reset and the edit handlers hard-code these numbers.
            TxTypeComboBox.Items.AddRange(new[] { "SIV", "SRV", "Requisition" });
            // The SIV is given the location object as its first argument, where the SRV and
            // Requisition below are given the location's name.
            var sIV = new SIV(CurrentSession.Location, CurrentSession.HostUser.ID,
                                CurrentSession.Location);
            SIVControl = new SivControl(sIV) { Dock = DockStyle.Fill };
            // Every editor sends TransactionSaved to Reset, so after a save the page goes back to
            // the SIV editor.
            SIVControl.TransactionSaved += Reset;

            var srv = new SRV(CurrentSession.Location.Name, CurrentSession.HostUser.ID,
                                CurrentSession.Location);
            SRVControl = new SrvControl(srv) { Dock = DockStyle.Fill };
            SRVControl.TransactionSaved += Reset;

            var requisition = new Requisition(CurrentSession.Location.Name, CurrentSession.HostUser.ID,
                                CurrentSession.Location);
            RequisitionControl = new RequisitionControl(requisition) { Dock = DockStyle.Fill };
            RequisitionControl.TransactionSaved += Reset;

            // Setting the index raises SelectedIndexChanged, which places SIVControl in the panel
            // and refreshes it. That is why all three editors must exist before this line.
            TxTypeComboBox.SelectedIndex = 0;
            // Without this, binding a list would add a column for each public property. With it,
            // the grids keep only the four designer columns matched by DataPropertyName.
            SRVDataGridView.AutoGenerateColumns = false;
            SIVDataGridView.AutoGenerateColumns = false;
            RequisitionDataGridView.AutoGenerateColumns = false;
        }

        public void Reset()
        {
            // The change event fires only when the index actually changes. If the SIV editor is
            // already selected, this neither swaps nor refreshes anything.
            TxTypeComboBox.SelectedIndex = 0;
        }

        public override async Task ReloadDataAsync()
        {
            // Stops a second reload from starting while one is still awaiting; a call made during
            // that time simply returns.
            if (IsBusy) return;

            IsBusy = true;

            try
            {
                // Only the editor that is currently in the panel is refreshed; the hidden ones
                // keep their state.
                if (TableLayoutPanel1.Controls.Contains(SIVControl))
                    await SIVControl.RefreshData();
                else if (TableLayoutPanel1.Controls.Contains(SRVControl))
                    await SRVControl.RefreshData();
                else if (TableLayoutPanel1.Controls.Contains(RequisitionControl))
                    await RequisitionControl.RefreshData();

                var dg = SIVDataGridView;
                // Each grid gets records from midnight today up to the moment of the call. If the
                // editor refresh throws, these loads are skipped and only the message is shown.
                dg.DataSource = await new SivApiRepository(ApiClientProvider.HttpClient).GetManyAsync(DateTime.Today, DateTime.Now);

                dg = SRVDataGridView;
                dg.DataSource = await new SrvApiRepository(ApiClientProvider.HttpClient).GetManyAsync(DateTime.Today, DateTime.Now);

                dg = RequisitionDataGridView;
                dg.DataSource = await new RequisitionApiRepository(ApiClientProvider.HttpClient).GetManyAsync(DateTime.Today, DateTime.Now);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Galrirex Says:");
            }
            finally
            {
                // Runs on success and on failure alike, so one failed reload does not block every
                // later one.
                IsBusy = false;
            }
        }

        public override event PropertyChangedEventHandler PropertyChanged;

        protected override bool SetProperty<T>(T value, ref T storage, string propertyName)
        {
            // Equals(object, object) treats two nulls as equal, so a null-to-null assignment
            // returns false and raises no notification.
            if (Equals(storage, value))
                return false;

            storage = value;
            NotifyPropertyChanged(propertyName);
            return true;
        }

        protected override void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        private async void TxTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TxTypeComboBox.SelectedIndex == TxTypeComboBox.Items.IndexOf("SIV"))
            {
                // Column 0 (the 56% column) holds the active editor. The handler takes out
                // whatever sits at (0,0) before it adds the chosen editor.
                TableLayoutPanel1.Controls.Remove(TableLayoutPanel1.GetControlFromPosition(0, 0));
                TableLayoutPanel1.Controls.Add(SIVControl, 0, 0);
                // This refresh runs on every switch, and also when Reset or an edit handler
                // changes the index.
                await SIVControl.RefreshData();
            }
            else if (TxTypeComboBox.SelectedIndex == TxTypeComboBox.Items.IndexOf("SRV"))
            {
                TableLayoutPanel1.Controls.Remove(TableLayoutPanel1.GetControlFromPosition(0, 0));
                TableLayoutPanel1.Controls.Add(SRVControl, 0, 0);
                await SRVControl.RefreshData();
            }
            else if (TxTypeComboBox.SelectedIndex == TxTypeComboBox.Items.IndexOf("Requisition"))
            {
                TableLayoutPanel1.Controls.Remove(TableLayoutPanel1.GetControlFromPosition(0, 0));
                TableLayoutPanel1.Controls.Add(RequisitionControl, 0, 0);
                await RequisitionControl.RefreshData();
            }
        }

        private async void SRVEditMenuItem_Click(object sender, EventArgs e)
        {
            if (SRVDataGridView.SelectedRows.Count == 0) return;
            // Only the first selected row is edited; rows that are not InventoryTransaction are
            // ignored.
            if ((SRVDataGridView.SelectedRows[0].DataBoundItem as InventoryTransaction) is not { } transaction) return;

            // Branches on the runtime type of the bound item. Only this SIV branch rejects an
            // unsaved record (ID 0) before fetching.
            if ((transaction as SIV) is { } s)
            {
                if (s.ID == 0) { MessageBox.Show(@"Cannot edit an unsaved transaction!"); return; }

                // Loads a fresh copy by ID instead of using the grid's row object.
                var replacement = await new SivApiRepository(ApiClientProvider.HttpClient).RetrieveAsync(s.ID);
                SIVControl.Transaction.Destination = replacement.Destination;
                // Transaction receives the DeepCopy result while TransactionCopy holds the fetched
                // instance, so the editor works on a separate object from its kept copy.
                SIVControl.Transaction = replacement.DeepCopy();
                SIVControl.TransactionCopy = replacement;
                SIVControl.TransactionSaved += Reset;
                // Switching the combo box shows this editor before EditMode is turned on. Example:
                // selecting an SRV row sets index 1, which shows and refreshes SRVControl.
                TxTypeComboBox.SelectedIndex = 0;
                SIVControl.EditMode = true;
            }
            else if (transaction is SRV sRV)
            {
                var replacement = await new SrvApiRepository(ApiClientProvider.HttpClient).RetrieveAsync(sRV.ID);
                SRVControl.Transaction.Source = replacement.Source;
                SRVControl.Transaction = replacement.DeepCopy();
                SRVControl.TransactionCopy = replacement;
                SRVControl.TransactionSaved += Reset;
                TxTypeComboBox.SelectedIndex = 1;
                SRVControl.EditMode = true;
            }
            else if (transaction is Requisition requisition)
            {
                var replacement = await new RequisitionApiRepository(ApiClientProvider.HttpClient).RetrieveAsync(requisition.ID);
                RequisitionControl.Transaction.Destination = replacement.Destination;
                RequisitionControl.Transaction = replacement.DeepCopy();
                RequisitionControl.TransactionCopy = replacement;
                RequisitionControl.TransactionSaved += Reset;
                TxTypeComboBox.SelectedIndex = 2;
                RequisitionControl.EditMode = true;
            }
        }

        private void SRVViewMenuItem_Click(object sender, EventArgs e)
        {
            if (SRVDataGridView.SelectedRows.Count == 0) return;
            if ((SRVDataGridView.SelectedRows[0].DataBoundItem as InventoryTransaction) is not { } transaction) return;

            var invView = new InventoryTransactionView(transaction);
            var frm = new Form();
            // A Form's Height includes its title bar. The extra 25 pixels keep that bar from
            // covering the bottom of the view. The form is shown non-modally, so the grid stays
            // usable.
            frm.Height = invView.Height + 25;
            frm.Width = invView.Width;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Controls.Add(invView);
            frm.Show();
        }

        private void SRVReprintMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike View and Edit, reprint walks every selected row. Inventory transactions use
            // one print helper and monetary transactions the other; rows matching neither are
            // skipped.
            for (int i = 0; i < SRVDataGridView.SelectedRows.Count; i++)
            {
                if (SRVDataGridView.SelectedRows[i].DataBoundItem as InventoryTransaction is
                    { } invTransaction)
                {
                    var invPH = new InventoryTransactionPrintHelper(invTransaction, false);
                    invPH.Print();
                }
                else if (SRVDataGridView.SelectedRows[i].DataBoundItem is MonetaryTransaction mTransaction)
                {
                    var mPH = new MonetaryTransactionPrintHelper(mTransaction);
                    mPH.Print();
                }
            }
        }

        private async void SRVDeleteMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            if (MessageBox.Show(@"Selected Transaction(s) Will Be Deleted! Continue?", @"Galrirex Says:",
                MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            // Rows are removed one at a time. Rows that are not InventoryTransaction count toward
            // neither total. Example: with 3 rows selected and one removal reporting a false
            // Status, the message reads "2 Succeeded, 1 Failed!".
            int succeeded = 0, failed = 0;
            for (int i = 0; i < SRVDataGridView.SelectedRows.Count; i++)
            {
                if (SRVDataGridView.SelectedRows[i].DataBoundItem as InventoryTransaction is
                        { } transaction)
                {
                    if ((await SellingSession.RemoveTransactionAsync(CurrentSession, transaction)).Status) succeeded++;
                    else failed++;
                }
            }
            MessageBox.Show($@"{succeeded} Succeeded, {failed} Failed!");
        }

        private async void SIVEditMenuItem_Click(object sender, EventArgs e)
        {
            if (SIVDataGridView.SelectedRows.Count == 0) return;
            if ((SIVDataGridView.SelectedRows[0].DataBoundItem as InventoryTransaction) is not { } transaction) return;

            if ((transaction as SIV) is { } s)
            {
                if (s.ID == 0) { MessageBox.Show(@"Cannot edit an unsaved transaction!"); return; }

                var replacement = await new SivApiRepository(ApiClientProvider.HttpClient).RetrieveAsync(s.ID);
                SIVControl.Transaction.Destination = replacement.Destination;
                SIVControl.Transaction = replacement.DeepCopy();
                SIVControl.TransactionCopy = replacement;
                SIVControl.TransactionSaved += Reset;
                TxTypeComboBox.SelectedIndex = 0;
                SIVControl.EditMode = true;
            }
        }

        private async void SIVDeleteMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(@"Selected Transaction(s) Will Be Deleted! Continue?", @"Galrirex Says:",
                MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            int succeeded = 0, failed = 0;
            for (int i = 0; i < SIVDataGridView.SelectedRows.Count; i++)
            {
                // This grid's delete handles only rows bound to SIV objects; any other row type is
                // passed over uncounted.
                if (SIVDataGridView.SelectedRows[i].DataBoundItem as SIV is { } s)
                {
                    if ((await SellingSession.RemoveTransactionAsync(CurrentSession, s)).Status) succeeded++;
                    else failed++;
                }
            }
            MessageBox.Show(succeeded + @" Succeeded, " + failed + @" Failed!");
        }

        private void SIVViewMenuItem_Click(object sender, EventArgs e)
        {
            if (SIVDataGridView.SelectedRows.Count == 0) return;
            if ((SIVDataGridView.SelectedRows[0].DataBoundItem as InventoryTransaction) is not { } transaction) return;

            var invView = new InventoryTransactionView(transaction);
            var frm = new Form();
            frm.Height = invView.Height + 25;
            frm.Width = invView.Width;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Controls.Add(invView);
            frm.Show();
        }

        private void SIVReprintMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < SIVDataGridView.SelectedRows.Count; i++)
            {
                if (SIVDataGridView.SelectedRows[i].DataBoundItem as InventoryTransaction is { } invTransaction)
                {
                    var invPH = new InventoryTransactionPrintHelper(invTransaction, false);
                    invPH.Print();
                }
                else if (SIVDataGridView.SelectedRows[i].DataBoundItem is MonetaryTransaction mTransaction)
                {
                    var mPH = new MonetaryTransactionPrintHelper(mTransaction);
                    mPH.Print();
                }
            }
        }

        private async void RequisitionEditMenuItem_Click(object sender, EventArgs e)
        {
            if (RequisitionDataGridView.SelectedRows.Count == 0) return;
            if ((RequisitionDataGridView.SelectedRows[0].DataBoundItem as InventoryTransaction) is not { } transaction) return;

            // Only Requisition items reach the editor, and index 2 in the branch below shows
            // RequisitionControl.
            if (transaction is Requisition requisition)
            {
                var replacement = await new RequisitionApiRepository(ApiClientProvider.HttpClient).RetrieveAsync(requisition.ID);
                RequisitionControl.Transaction.Destination = replacement.Destination;
                RequisitionControl.Transaction = replacement.DeepCopy();
                RequisitionControl.TransactionCopy = replacement;
                RequisitionControl.TransactionSaved += Reset;
                TxTypeComboBox.SelectedIndex = 2;
                RequisitionControl.EditMode = true;
            }
        }

        private async void RequisitionDeleteMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(@"Selected Transaction(s) Will Be Deleted! Continue?", @"Galrirex Says:",
                MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            int succeeded = 0, failed = 0;
            for (int i = 0; i < RequisitionDataGridView.SelectedRows.Count; i++)
            {
                if (RequisitionDataGridView.SelectedRows[i].DataBoundItem as InventoryTransaction is
                        { } transaction)
                {
                    // Each removal is awaited before the next starts, so the totals cover every
                    // row counted in the loop before the summary appears.
                    if ((await SellingSession.RemoveTransactionAsync(CurrentSession, transaction)).Status) succeeded++;
                    else failed++;
                }
            }
            MessageBox.Show($@"{succeeded} Succeeded, {failed} Failed!");
        }

        private void RequisitionViewMenuItem_Click(object sender, EventArgs e)
        {
            if (RequisitionDataGridView.SelectedRows.Count == 0) return;
            if ((RequisitionDataGridView.SelectedRows[0].DataBoundItem as InventoryTransaction) is not { } transaction) return;

            var invView = new InventoryTransactionView(transaction);
            var frm = new Form();
            frm.Height = invView.Height + 25;
            frm.Width = invView.Width;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Controls.Add(invView);
            frm.Show();
        }

        private void RequisitionReprintMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < RequisitionDataGridView.SelectedRows.Count; i++)
            {
                // Each selected row is checked for InventoryTransaction first, so
                // MonetaryTransaction is tried only for rows that fail that test.
                if (RequisitionDataGridView.SelectedRows[i].DataBoundItem as InventoryTransaction is
                    { } invTransaction)
                {
                    var invPH = new InventoryTransactionPrintHelper(invTransaction, false);
                    invPH.Print();
                }
                else if (RequisitionDataGridView.SelectedRows[i].DataBoundItem is MonetaryTransaction mTransaction)
                {
                    var mPH = new MonetaryTransactionPrintHelper(mTransaction);
                    mPH.Print();
                }
            }
        }

        private void SIVDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Replaces each bound value with its ToString() text, so the grid shows the object's
            // own string form. A null value stays null.
            e.Value = e.Value?.ToString();
        }

        private void RequisitionDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            e.Value = e.Value?.ToString();
        }
    }
}

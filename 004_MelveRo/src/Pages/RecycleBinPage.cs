/*
 * Lists deleted business transactions of seven kinds in a grid and lets the user permanently
 * delete or restore one from a right-click menu. ReloadDataAsync refills the shared Items list
 * from each deleted-type repository and binds it to the grid. A right-click stores the row in
 * requestedRow, and each menu handler later reads that row's bound item, calls the matching
 * repository, and then removes the item from Items. Restored inventory transactions from the
 * current activity session are also added to the selling session.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core;
using Fensatix.Core.MyBin;
using MelveRo.NonUI_Classes;

namespace MelveRo.Pages;

public class RecycleBinPage : IFensatixPage
{
    /// <summary>
    /// Set only by a right-click on a data row and read by both menu handlers, so they act on the
    /// last row right-clicked; while it is null, neither handler does anything.
    /// </summary>
    private DataGridViewRow requestedRow;

    private IContainer components;
    internal TableLayoutPanel TableLayoutPanel3;
    internal DataGridView dgvBin;
    internal ContextMenuStrip ContextMenuStrip1;
    internal ToolStripMenuItem DeleteMenuItem;
    private ToolStripMenuItem restoreToolStripMenuItem;
    private DataGridViewTextBoxColumn TypeColumn;
    private DataGridViewTextBoxColumn IDColumn;
    private DataGridViewTextBoxColumn PartyColumn;
    private DataGridViewTextBoxColumn AmountColumn;
    private DataGridViewTextBoxColumn DateColumn;
    private DataGridViewTextBoxColumn DeletedByColumn;

    /// <summary>
    /// Bound to the grid in ReloadDataAsync, so Add, Remove and Clear here are what update the
    /// visible rows.
    /// </summary>
    public BindingList<IDeletedBusinessTransaction> Items { get; set; } = new TypedBindingList<IDeletedBusinessTransaction>();

    public RecycleBinPage()
    {
        InitializeComponent();
    }

    private void RecycleBinPage_Load(object sender, EventArgs e)
    {
        // Matches the grid's empty area to the parent form's colour.
        this.dgvBin.BackgroundColor = this.ParentForm.BackColor;
    }

    private void DgvBin_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
    {
        // RowIndex is -1 for the header row, so only right-clicks on data rows open the menu.
        if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
        {
            var dataGridView = (DataGridView)sender;
            requestedRow = dataGridView.Rows[e.RowIndex];
            this.ContextMenuStrip1.Show(MousePosition);
        }
    }

    private async void DeleteMenuItem_Click(object sender, EventArgs e)
    {
        // Any answer other than Yes returns before any repository call.
        if (MessageBox.Show("Do You Want to Permanently Delete Transaction?", "Galrirex Says:", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

        // Each branch tests a concrete deleted type; an item matching none is left in place.
        // Removal follows the awaited delete, so if DeleteAsync throws, the row stays.
        if (requestedRow?.DataBoundItem is DeletedSale deletedSale)
        {
            await DeletedSaleApiRepository.DeleteAsync(deletedSale);
            Items.Remove(deletedSale);
        }
        else if (requestedRow?.DataBoundItem is DeletedReturnsIn deletedReturnsIn)
        {
            await DeletedReturnsInApiRepository.DeleteAsync(deletedReturnsIn);
            Items.Remove(deletedReturnsIn);
        }
        else if (requestedRow?.DataBoundItem is DeletedPurchase deletedPurchase)
        {
            await DeletedPurchaseApiRepository.DeleteAsync(deletedPurchase);
            Items.Remove(deletedPurchase);
        }
        else if (requestedRow?.DataBoundItem is DeletedReturnsOut deletedReturnsOut)
        {
            await DeletedReturnsOutApiRepository.DeleteAsync(deletedReturnsOut);
            Items.Remove(deletedReturnsOut);
        }
        else if (requestedRow?.DataBoundItem is DeletedWriteOff deletedWriteOff)
        {
            await DeletedWriteOffApiRepository.DeleteAsync(deletedWriteOff);
            Items.Remove(deletedWriteOff);
        }
        else if (requestedRow?.DataBoundItem is DeletedPurchaseOrder deletedPurchaseOrder)
        {
            await DeletedPurchaseOrderApiRepository.DeleteAsync(deletedPurchaseOrder);
            Items.Remove(deletedPurchaseOrder);
        }
        else if (requestedRow?.DataBoundItem is DeletedInventoryTransfer deletedInventoryTransfer)
        {
            await DeletedInventoryTransferApiRepository.DeleteAsync(deletedInventoryTransfer);
            Items.Remove(deletedInventoryTransfer);
        }

    }

    private async void restoreToolStripMenuItem_Click(object sender, EventArgs e)
    {

        // The row is removed only after the awaited restore completes. Each deleted type goes
        // back through its own repository.
        if (requestedRow?.DataBoundItem is IDeletedBusinessTransaction deletedBusinessTransaction)
        {
            // Restore passes only the ID, not the whole object as delete does. The discard arm
            // sends every type not listed above to the inventory transfer repository.
            await (deletedBusinessTransaction switch
            {
                DeletedSale => DeletedSaleApiRepository.RestoreAsync(deletedBusinessTransaction.ID),
                DeletedReturnsIn => DeletedReturnsInApiRepository.RestoreAsync(deletedBusinessTransaction.ID),
                DeletedPurchase => DeletedPurchaseApiRepository.RestoreAsync(deletedBusinessTransaction.ID),
                DeletedReturnsOut => DeletedReturnsOutApiRepository.RestoreAsync(deletedBusinessTransaction.ID),
                DeletedWriteOff => DeletedWriteOffApiRepository.RestoreAsync(deletedBusinessTransaction.ID),
                DeletedPurchaseOrder => DeletedPurchaseOrderApiRepository.RestoreAsync(deletedBusinessTransaction.ID),
                _ => DeletedInventoryTransferApiRepository.RestoreAsync(deletedBusinessTransaction.ID),
            });
            // Runs only after the awaited restore succeeds.
            Items.Remove(deletedBusinessTransaction);

            // Only restored items that are InventoryTransaction are checked against the current
            // session.
            if(deletedBusinessTransaction is InventoryTransaction transaction)
            {
                //when restoring the inventory transactions, make sure they are added to current selling session
                //if current session ID matches with the inventory transaction's session ID
                if (transaction.sessionID == ActivitySession.CurrentSession.ID) {
                    await SellingSession.AddTransactionAsync(ActivitySession.CurrentSession, transaction);
                }
            }
        }

    }

    /// <summary>
    /// Clears Items and refills it by awaiting each repository in turn, so rows appear grouped as
    /// sales, purchases, returns in, returns out, write-offs, transfers, then purchase orders. It
    /// always returns true; if one call throws, Items keeps only the groups loaded before it.
    /// </summary>
    private async Task<bool> RestoreTransactionsAsync()
    {
        Items.Clear();
        foreach (var item in await DeletedSaleApiRepository.GetAllAsync())
            Items.Add(item);
        foreach (var item in await DeletedPurchaseApiRepository.GetAllAsync())
            Items.Add(item);
        foreach (var item in await DeletedReturnsInApiRepository.GetAllAsync())
            Items.Add(item);
        foreach (var item in await DeletedReturnsOutApiRepository.GetAllAsync())
            Items.Add(item);
        foreach (var item in await DeletedWriteOffApiRepository.GetAllAsync())
            Items.Add(item);
        foreach (var item in await DeletedInventoryTransferApiRepository.GetAllAsync())
            Items.Add(item);
        foreach (var item in await DeletedPurchaseOrderApiRepository.GetAllAsync())
            Items.Add(item);
        return true;

    }

    public override async Task ReloadDataAsync()
    {
        // A reload requested while one is running returns at once instead of waiting. The finally
        // block clears the flag, so a failed load does not block later reloads.
        if (IsBusy) return;
        IsBusy = true;
        try
        {
            await RestoreTransactionsAsync();
            // Keeps the grid to the six designer columns, each mapped to a property by its
            // DataPropertyName.
            dgvBin.AutoGenerateColumns = false;
            dgvBin.DataSource = Items;
        }
        finally
        {
            IsBusy = false;
        }
    }

    #region Property Change Notifier Triggers and Helpers
    public override event PropertyChangedEventHandler PropertyChanged;

    protected override bool SetProperty<T>(T value, ref T storage, string propertyName)
    {
        // Equal values leave storage untouched, raise no event and return false.
        if (Equals(storage, value)) return false;
        storage = value;
        NotifyPropertyChanged(propertyName);
        return true;
    }

    /// <summary>
    /// CallerMemberName fills in the calling property's name when no name is passed.
    /// </summary>
    protected override void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion
    private void dgvBin_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        // Replaces each cell value with its string form before display; a null value stays null.
        e.Value = e.Value?.ToString();
    }

    protected override void Dispose(bool disposing)
    {
        // components owns the context menu, so disposing it also disposes the menu.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a read-only grid with six bound columns and a Delete/Restore context menu, and wires
    /// their events. Layout stays suspended until every control is configured.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.TableLayoutPanel3 = new TableLayoutPanel();
        this.dgvBin = new DataGridView();
        this.TypeColumn = new DataGridViewTextBoxColumn();
        this.IDColumn = new DataGridViewTextBoxColumn();
        this.PartyColumn = new DataGridViewTextBoxColumn();
        this.AmountColumn = new DataGridViewTextBoxColumn();
        this.DateColumn = new DataGridViewTextBoxColumn();
        this.DeletedByColumn = new DataGridViewTextBoxColumn();
        this.ContextMenuStrip1 = new ContextMenuStrip(this.components);
        this.DeleteMenuItem = new ToolStripMenuItem();
        this.restoreToolStripMenuItem = new ToolStripMenuItem();
        this.TableLayoutPanel3.SuspendLayout();
        ((ISupportInitialize)this.dgvBin).BeginInit();
        this.ContextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // TableLayoutPanel3
        // 
        this.TableLayoutPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.TableLayoutPanel3.ColumnCount = 1;
        this.TableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.TableLayoutPanel3.Controls.Add(this.dgvBin, 0, 0);
        this.TableLayoutPanel3.Location = new Point(15, 63);
        this.TableLayoutPanel3.Margin = new Padding(4, 3, 4, 3);
        this.TableLayoutPanel3.Name = "TableLayoutPanel3";
        this.TableLayoutPanel3.RowCount = 1;
        this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.TableLayoutPanel3.Size = new Size(787, 418);
        this.TableLayoutPanel3.TabIndex = 3;
        // 
        // dgvBin
        // 
        this.dgvBin.AllowUserToAddRows = false;
        this.dgvBin.AllowUserToDeleteRows = false;
        this.dgvBin.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvBin.BorderStyle = BorderStyle.None;
        this.dgvBin.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvBin.Columns.AddRange(new DataGridViewColumn[] { this.TypeColumn, this.IDColumn, this.PartyColumn, this.AmountColumn, this.DateColumn, this.DeletedByColumn });
        this.dgvBin.Dock = DockStyle.Fill;
        this.dgvBin.Location = new Point(4, 3);
        this.dgvBin.Margin = new Padding(4, 3, 4, 3);
        this.dgvBin.Name = "dgvBin";
        this.dgvBin.ReadOnly = true;
        this.dgvBin.RowHeadersVisible = false;
        this.dgvBin.Size = new Size(779, 412);
        this.dgvBin.TabIndex = 0;
        this.dgvBin.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvBin_CellFormatting);
        this.dgvBin.CellMouseUp += new DataGridViewCellMouseEventHandler(this.DgvBin_CellMouseUp);
        // 
        // TypeColumn
        // 
        this.TypeColumn.DataPropertyName = "TypeName";
        this.TypeColumn.HeaderText = "Type";
        this.TypeColumn.Name = "TypeColumn";
        this.TypeColumn.ReadOnly = true;
        // 
        // IDColumn
        // 
        this.IDColumn.DataPropertyName = "ID";
        this.IDColumn.HeaderText = "ID";
        this.IDColumn.Name = "IDColumn";
        this.IDColumn.ReadOnly = true;
        // 
        // PartyColumn
        // 
        this.PartyColumn.DataPropertyName = "Party";
        this.PartyColumn.HeaderText = "Party";
        this.PartyColumn.Name = "PartyColumn";
        this.PartyColumn.ReadOnly = true;
        // 
        // AmountColumn
        // 
        this.AmountColumn.DataPropertyName = "TotalAmount";
        this.AmountColumn.HeaderText = "Amount";
        this.AmountColumn.Name = "AmountColumn";
        this.AmountColumn.ReadOnly = true;
        // 
        // DateColumn
        // 
        this.DateColumn.DataPropertyName = "DeletedOn";
        this.DateColumn.HeaderText = "Deleted On";
        this.DateColumn.Name = "DateColumn";
        this.DateColumn.ReadOnly = true;
        // 
        // DeletedByColumn
        // 
        this.DeletedByColumn.DataPropertyName = "DeletedByName";
        this.DeletedByColumn.HeaderText = "Deleted By";
        this.DeletedByColumn.Name = "DeletedByColumn";
        this.DeletedByColumn.ReadOnly = true;
        // 
        // ContextMenuStrip1
        // 
        this.ContextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.DeleteMenuItem, this.restoreToolStripMenuItem });
        this.ContextMenuStrip1.Name = "ContextMenuStrip1";
        this.ContextMenuStrip1.Size = new Size(114, 48);
        // 
        // DeleteMenuItem
        // 
        this.DeleteMenuItem.Name = "DeleteMenuItem";
        this.DeleteMenuItem.Size = new Size(113, 22);
        this.DeleteMenuItem.Text = "Delete";
        this.DeleteMenuItem.Click += new EventHandler(this.DeleteMenuItem_Click);
        // 
        // restoreToolStripMenuItem
        // 
        this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
        this.restoreToolStripMenuItem.Size = new Size(113, 22);
        this.restoreToolStripMenuItem.Text = "Restore";
        this.restoreToolStripMenuItem.Click += new EventHandler(this.restoreToolStripMenuItem_Click);
        // 
        // RecycleBinPage
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.TableLayoutPanel3);
        this.Name = "RecycleBinPage";
        this.Size = new Size(816, 489);
        this.Load += new EventHandler(this.RecycleBinPage_Load);
        this.TableLayoutPanel3.ResumeLayout(false);
        ((ISupportInitialize)this.dgvBin).EndInit();
        this.ContextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}

/*
 * Shows one kind of business transaction, chosen by TransactionType, for the date range in two
 * date pickers, with count, total and profit beside the grid. ReloadDataAsync refills the filter
 * lists, maps grid columns and fetches the data. Sales come one page at a time in a report whose
 * totals cover the whole range, while receipts and other kinds come whole and are summed locally.
 * The fetched rows are kept in Transactions, and each filter combo box narrows that list in memory
 * without refetching. The context menu views, reprints or deletes selected rows according to
 * whether each is an inventory or a monetary transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using MelveRo.Controls;
using MelveRo.NonUI_Classes;

namespace MelveRo.Pages;

/// <summary>
/// Paging applies only to sales. TotalPages is a decimal because it holds the Math.Ceiling of a
/// decimal division.
/// </summary>
public class TransactionsPage : IFensatixPage, ISupportPaging
{
    #region Paging
    /// <summary>
    /// Rows requested per sales page, and also the divisor used to work out the page count.
    /// </summary>
    public int PageSize { get; set; } = 50;

    public int PageNumber { get; set; } = 1;

    /// <summary>
    /// Starts at 1 so that the first reload, with PageNumber 1, passes the range check in
    /// ReloadDataAsync.
    /// </summary>
    public decimal TotalPages { get; set; } = 1;
    #endregion
    /// <summary>
    /// Created here rather than in InitializeComponent and hosted in ToolStrip2 by the constructor.
    /// Their Value is read on every fetch.
    /// </summary>
    private readonly DateTimePicker FromDatePicker = new();
    private readonly DateTimePicker ToDatePicker = new();
    private readonly ToolStripLabel DateLabel2 = new();
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Picks the repository, the heading and the party list. It must be set before ReloadDataAsync.
    /// A type that no branch matches gives an empty list.
    /// </summary>
    public Type TransactionType { get; set; }
    internal System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem ReprintMenuItem1;
    internal System.Windows.Forms.ToolStripMenuItem ViewMenuItem;
    internal ContextMenuStrip ContextMenuStrip1;
    internal ToolStripLabel ToolStripLabel2;
    internal ToolStripSeparator ToolStripSeparator3;
    internal ToolStripComboBox ItemComboBox;
    internal ToolStripLabel ToolStripLabel4;
    internal ToolStripSeparator ToolStripSeparator2;
    internal ToolStripComboBox UserComboBox;
    internal ToolStripLabel ToolStripLabel3;
    internal ToolStripSeparator ToolStripSeparator1;
    internal ToolStripComboBox PartyCombobox;
    internal ToolStripLabel PartyLabel;
    internal ToolStripLabel ToolStripLabel1;
    internal ToolStrip ToolStrip2;
    internal ToolStripButton RestoreButton;
    internal ToolStrip ToolStrip1;
    internal TableLayoutPanel TableLayoutPanel1;
    internal DataGridView ItemsDgv;
    internal ToolTip ToolTip1;
    private ToolStripLabel TypeNameLabel;
    private ToolStripButton toolStripButton1;
    private ToolStripButton toolStripButton2;
    internal System.Windows.Forms.Label label1;
    internal System.Windows.Forms.Label label2;
    internal System.Windows.Forms.Label CountLabel;
    internal System.Windows.Forms.Label TotalLabel;
    private System.Windows.Forms.ToolStripLabel toolStripLabel5;
    private DataGridViewTextBoxColumn LocationColumn;
    /// <summary>
    /// Filled with the default location on the first reload if it is still null.
    /// </summary>
    private IBusinessLocation location;
    private DataGridViewTextBoxColumn IdColumn;
    private DataGridViewTextBoxColumn PartyColumn;
    private DataGridViewTextBoxColumn TotalColumn;
    private DataGridViewTextBoxColumn DateColumn;
    private DataGridViewTextBoxColumn UserColumn;
    private DataGridViewTextBoxColumn ProfitColumn;
    internal Label ProfitLabel;
    internal Label label4;
    internal ToolStripComboBox LocationToolStripComboBox;
    private DataGridViewTextBoxColumn DiscountColumn;
    private DataGridViewTextBoxColumn StatusColumn;
    internal TableLayoutPanel tableLayoutPanel2;
    private PictureBox GotoLast;
    private PictureBox GotoNext;
    private PictureBox GotoPrevious;
    internal TextBox CurrentPageTextBox;
    private PictureBox GotoFirst;
    private Label TotalPagesLabel;
    /// <summary>
    /// The last fetched list. All four filter handlers start from it, so a filter only narrows the
    /// current sales page or the current range of other kinds.
    /// </summary>
    private IEnumerable<BusinessTransaction> Transactions;
    private ProgressBar progressBar1;

    /// <summary>
    /// The date pickers go after the "Start Date" label at the end of the filter strip.
    /// </summary>
    public TransactionsPage()
    {
        // Must run first, since ToolStrip2 is created there.
        InitializeComponent();
        DateLabel2.Text = "End Date";
        // ToolStripControlHost wraps the ordinary picker controls so that a tool strip can hold
        // them.
        ToolStrip2.Items.AddRange([new ToolStripControlHost(FromDatePicker), DateLabel2, new ToolStripControlHost(ToDatePicker)]);
    }

    /// <summary>
    /// Refetches only the rows of the given sales page. It leaves the count, total and profit
    /// labels and TotalPages alone, since those come from the range-wide report. Out-of-range
    /// numbers are ignored: from page 1, Previous asks for page 0 and the method returns at once.
    /// </summary>
    public async Task GotoPageAsync(int newPageNumber)
    {
        if (newPageNumber < 1 || newPageNumber > TotalPages)
            return;

        IsBusy = true;
        PageNumber = newPageNumber;

        // Progress<int> is built on the UI thread, so its callbacks are posted back there and can
        // touch progressBar1 safely.
        var progressIndicator = new Progress<int>(value => progressBar1.Value = value);
        var report = await GetSalesAsync(FromDatePicker.Value, ToDatePicker.Value, PageNumber, PageSize,
            progressIndicator);
        // There is no finally block in this method, so IsBusy has to be cleared by hand on this
        // early return.
        if (report is null)
        {
            _ = MessageBox.Show("Could not get report");
            IsBusy = false;
            return;
        }

        // The text box is disabled, so it only displays the page number.
        CurrentPageTextBox.Text = PageNumber.ToString();

        Transactions = report.Transactions;
        ItemsDgv.DataSource = Transactions;

        IsBusy = false;
    }

    /// <summary>
    /// The IsBusy check stops overlapping reloads. The finally block clears the flag on every path,
    /// including the early returns.
    /// </summary>
    public override async Task ReloadDataAsync()
    {
        if (IsBusy)
            return;
        IsBusy = true;
        try
        {
            // Only assigned on the first reload.
            location ??= BusinessLocationApiRepository.Default;
            // Filter lists and column mappings are refreshed before the fetch, so they are ready
            // when the grid is bound.
            LoadComboBoxItems();
            ConfigureDataGridView();
            // Reset to zero so that kinds without profit show 0.00 rather than the value from the
            // previous load.
            ProfitLabel.Text = ((decimal)0).ToString("N2");
            var fromDate = FromDatePicker.Value;
            var toDate = ToDatePicker.Value;
            if (TransactionType == typeof(Sale))
            {
                var progressIndicator = new Progress<int>(value => progressBar1.Value = value);
                // Checked against the TotalPages left by the previous load.
                if (PageNumber < 1 || PageNumber > TotalPages)
                    return;
                var report = await GetSalesAsync(fromDate, toDate, PageNumber, PageSize, progressIndicator);
                if (report is null)
                {
                    _ = MessageBox.Show("Could not get report");
                    return;
                }

                // Example: 120 transactions with PageSize 50 gives 2.4, which Math.Ceiling turns
                // into 3 pages. With 0 transactions the result is 0, which is then clamped to 1.
                var pageCount = (decimal)report.NumberOfTransactions / PageSize;

                TotalPages = Math.Ceiling(pageCount);

                // Keeps "of 1" and page 1 valid when the range is empty.
                if (TotalPages < 1)
                    TotalPages = 1;

                CurrentPageTextBox.Text = PageNumber.ToString();
                TotalPagesLabel.Text = "of " + TotalPages;

                Transactions = report.Transactions;
                // These labels show totals for the whole date range, not just this page.
                ProfitLabel.Text = report.Profit.ToString("N2");
                CountLabel.Text = report.NumberOfTransactions.ToString();
                TotalLabel.Text = report.TotalOfTransactions.ToString("N2");
            }
            else if (TransactionType == typeof(Receipt))
            {
                Transactions = await GetReceiptsAsync(fromDate, toDate);
                if (Transactions is null)
                {
                    _ = MessageBox.Show("could not get report");
                    return;
                }

                // OfType<Receipt> is needed because Profit is read from Receipt while the list is
                // typed as BusinessTransaction. Receipts are not paged, so these figures cover the
                // full range.
                ProfitLabel.Text = Transactions.OfType<Receipt>().Sum(x => x.Profit).ToString("N2");
                CountLabel.Text = Transactions.Count().ToString();
                TotalLabel.Text = Transactions.Sum(x => x.TotalAmount).ToString("N2");
            }
            else
            {
                // Other kinds carry no profit figure, so ProfitLabel stays at the 0.00 set above.
                Transactions = await GetOtherTransactionsAsync(fromDate, toDate);
                if (Transactions is null)
                {
                    _ = MessageBox.Show("could not get report");
                    return;
                }

                CountLabel.Text = Transactions.Count().ToString();
                TotalLabel.Text = Transactions.Sum(x => x.TotalAmount).ToString("N2");
            }

            ItemsDgv.DataSource = Transactions;

            // The profit column is shown only for the two kinds that supply a profit.
            ProfitColumn.Visible = TransactionType == typeof(Sale) || TransactionType == typeof(Receipt);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// The party list depends on the kind of transaction: clients for sales-side kinds, suppliers
    /// for purchase-side kinds, expense accounts for expenses and adjustments, locations for
    /// inventory transfers and cash accounts for cash transfers. Any other kind leaves the list
    /// empty. The location, user and item lists are cleared and refilled on every call.
    /// </summary>
    private void LoadComboBoxItems()
    {
        PartyCombobox.Items.Clear();
        if (TransactionType == typeof(Sale) || TransactionType == typeof(ReturnsIn) ||
            TransactionType == typeof(Receipt) || TransactionType == typeof(CustomerPayment))
        {
            PartyCombobox.Items.AddRange(ClientApiRepository.All.ToArray());
        }
        else if (TransactionType == typeof(Purchase) || TransactionType == typeof(ReturnsOut) ||
                 TransactionType == typeof(PurchaseOrder) || TransactionType == typeof(SupplierPayment))
        {
            PartyCombobox.Items.AddRange(SupplierApiRepository.All.ToArray());
        }
        else if (TransactionType == typeof(ExpensePayment) || TransactionType == typeof(Adjustment))
        {
            PartyCombobox.Items.AddRange(ExpenseApiRepository.All.ToArray());
        }
        else if (TransactionType == typeof(InventoryTransfer))
        {
            PartyCombobox.Items.AddRange(BusinessLocationApiRepository.All.ToArray());
        }
        else if (TransactionType == typeof(CashTransfer))
        {
            PartyCombobox.Items.AddRange(CashAccountApiRepository.All.ToArray());
        }

        LocationToolStripComboBox.Items.Clear();
        LocationToolStripComboBox.Items.AddRange(BusinessLocationApiRepository.All.ToArray());

        UserComboBox.Items.Clear();
        UserComboBox.Items.AddRange(ApplicationUserApiRepository.All.ToArray());

        ItemComboBox.Items.Clear();
        ItemComboBox.Items.AddRange(InventoryApiRepository.All.ToArray());
    }

    /// <summary>
    /// Looks columns up by their designer Name and binds each one to a property of the bound
    /// transactions. Renaming a column in InitializeComponent would make these lookups fail.
    /// </summary>
    void ConfigureDataGridView()
    {
        ItemsDgv.Columns["IdColumn"].DataPropertyName = "ID";
        ItemsDgv.Columns["PartyColumn"].DataPropertyName = "Party";
        ItemsDgv.Columns["TotalColumn"].DataPropertyName = "TotalAmount";
        ItemsDgv.Columns["DateColumn"].DataPropertyName = "Created";
        ItemsDgv.Columns["UserColumn"].DataPropertyName = "AssociatedUserName";
        ItemsDgv.Columns["ProfitColumn"].DataPropertyName = "Profit";
        ItemsDgv.Columns["StatusColumn"].DataPropertyName = "TransactionStatus";
    }

    /// <summary>
    /// Each branch sets the heading, builds a repository on the shared HttpClient, fetches the
    /// range and casts the results to the base type. A null result stays null through ?. so that
    /// ReloadDataAsync can report it. An unmatched type returns an empty list and leaves the
    /// heading unchanged.
    /// </summary>
    async Task<List<BusinessTransaction>> GetOtherTransactionsAsync(DateTime fromDate, DateTime toDate)
    {
        if (TransactionType == typeof(ReturnsIn))
        {
            TypeNameLabel.Text = "Returns Inwards";
            var inventoryTransactionRepository = new ReturnsInApiRepository(ApiClientProvider.HttpClient);
            var objs = await inventoryTransactionRepository.GetManyAsync(fromDate, toDate);
            return objs?.Cast<BusinessTransaction>().ToList();
        }

        if (TransactionType == typeof(Purchase))
        {
            TypeNameLabel.Text = "Purchases";
            var inventoryTransactionRepository = new PurchaseApiRepository(ApiClientProvider.HttpClient);
            var objs = await inventoryTransactionRepository.GetManyAsync(fromDate, toDate);
            return objs?.Cast<BusinessTransaction>().ToList();
        }

        if (TransactionType == typeof(ReturnsOut))
        {
            TypeNameLabel.Text = "Returns Outwards";
            var inventoryTransactionRepository = new ReturnsOutApiRepository(ApiClientProvider.HttpClient);
            var objs = await inventoryTransactionRepository.GetManyAsync(fromDate, toDate);
            return objs?.Cast<BusinessTransaction>().ToList();
        }

        if (TransactionType == typeof(Adjustment))
        {
            TypeNameLabel.Text = "Write Off";
            var inventoryTransactionRepository = new AdjustmentApiRepository(ApiClientProvider.HttpClient);
            var objs = await inventoryTransactionRepository.GetManyAsync(fromDate, toDate);
            return objs?.Cast<BusinessTransaction>().ToList();
        }

        if (TransactionType == typeof(PurchaseOrder))
        {
            TypeNameLabel.Text = "Orders";
            var inventoryTransactionRepository = new PurchaseOrderApiRepository(ApiClientProvider.HttpClient);
            var objs = await inventoryTransactionRepository.GetManyAsync(fromDate, toDate);
            return objs?.Cast<BusinessTransaction>().ToList();
        }

        if (TransactionType == typeof(InventoryTransfer))
        {
            TypeNameLabel.Text = "Inventory Transfers";
            var inventoryTransactionRepository = new InventoryTransferApiRepository(ApiClientProvider.HttpClient);
            var objs = await inventoryTransactionRepository.GetManyAsync(fromDate, toDate);
            return objs?.Cast<BusinessTransaction>().ToList();
        }

        if (TransactionType == typeof(CustomerPayment))
        {
            TypeNameLabel.Text = "Refunds";
            var transactionRepository = new CustomerPaymentApiRepository(ApiClientProvider.HttpClient);
            var objs = await transactionRepository.GetManyAsync(fromDate, toDate);
            return objs?.Cast<BusinessTransaction>().ToList();
        }

        if (TransactionType == typeof(ExpensePayment))
        {
            TypeNameLabel.Text = "Expenses";
            var transactionRepository = new ExpensePaymentApiRepository(ApiClientProvider.HttpClient);
            var objs = await transactionRepository.GetManyAsync(fromDate, toDate);
            return objs?.Cast<BusinessTransaction>().ToList();
        }

        if (TransactionType == typeof(SupplierPayment))
        {
            TypeNameLabel.Text = "Supplier Payments";
            var transactionRepository = new SupplierPaymentApiRepository(ApiClientProvider.HttpClient);
            var objs = await transactionRepository.GetManyAsync(fromDate, toDate);
            return objs?.Cast<BusinessTransaction>().ToList();
        }

        if (TransactionType == typeof(CashTransfer))
        {
            TypeNameLabel.Text = "Cash Transfer";
            var transactionRepository = new CashTransferApiRepository(ApiClientProvider.HttpClient);
            var objs = await transactionRepository.GetManyAsync(fromDate, toDate);
            return objs?.Cast<BusinessTransaction>().ToList();
        }

        return [];
    }

    /// <summary>
    /// Paged fetch. The report carries the rows of one page plus the count, total and profit for
    /// the whole range, and the repository reports its progress through the given progress handler.
    /// </summary>
    async Task<SaleTransactionReport> GetSalesAsync(DateTime fromDate, DateTime toDate,
        int pageNumber, int pageSize, IProgress<int> progress = null)
    {
        TypeNameLabel.Text = "Sales Invoices";
        var salesRepository = new SaleApiRepository(ApiClientProvider.HttpClient);
        return await salesRepository.GetManyAsync(fromDate, toDate, pageNumber, pageSize, progress);
    }

    /// <summary>
    /// A null result from the repository becomes an empty list.
    /// </summary>
    async Task<List<Receipt>> GetReceiptsAsync(DateTime fromDate, DateTime toDate)
    {
        TypeNameLabel.Text = "Receipts";
        var salesRepository = new ReceiptApiRepository(ApiClientProvider.HttpClient);
        return await salesRepository.GetManyAsync(fromDate, toDate) ??
               [];
    }

    public override event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Returns false without raising the event when the value is unchanged. Equals(object, object)
    /// treats two nulls as equal.
    /// </summary>
    protected override bool SetProperty<T>(T value, ref T storage,
        string propertyName)
    {
        if (Equals(storage, value))
            return false;
        storage = value;
        NotifyPropertyChanged(propertyName);
        return true;
    }

    /// <summary>
    /// CallerMemberName fills in the calling property's name when no name is passed.
    /// </summary>
    protected override void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Acts only on the first selected row. It tries an inventory view first, then a monetary view,
    /// and does nothing if the row is neither. The view is hosted in a new modeless Form whose
    /// height is the view's height plus 25.
    /// </summary>
    private void ViewMenuItem_Click(object sender, EventArgs e)
    {
        if (ItemsDgv.SelectedRows.Count == 0)
            return;
        var item = ItemsDgv.SelectedRows[0].DataBoundItem as InventoryTransaction;
        if (item is not null)
        {
            var f1 = new MelveRo.Controls.InventoryTransactionView(item);
            var form = new Form();
            form.Height = f1.Height + 25;
            form.Width = f1.Width;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Controls.Add(f1);
            form.Show();
        }
        else
        {
            var cItem = ItemsDgv.SelectedRows[0].DataBoundItem as MonetaryTransaction;
            if (cItem is null) return;
            var f1 = new MonetaryTransactionView(cItem);
            var form = new Form();
            form.Height = f1.Height + 25;
            form.Width = f1.Width;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Controls.Add(f1);
            form.Show();
        }
    }

    /// <summary>
    /// Uses the same dispatch as View: inventory rows go to one print helper and monetary rows to
    /// the other. Other rows are ignored.
    /// </summary>
    private void ReprintMenuItem1_Click(object sender, EventArgs e)
    {
        if (ItemsDgv.SelectedRows.Count == 0)
            return;
        var item = ItemsDgv.SelectedRows[0].DataBoundItem as InventoryTransaction;
        if (item is not null)
        {
            var h = new InventoryTransactionPrintHelper(item, false);
            h.Print();
        }
        else
        {
            var cItem = ItemsDgv.SelectedRows[0].DataBoundItem as MonetaryTransaction;
            if (cItem is null) return;
            var h = new MonetaryTransactionPrintHelper(cItem);
            h.Print();
        }
    }

    /// <summary>
    /// Asks for confirmation, then removes each selected row in turn, awaiting each call before the
    /// next. Rows that are neither inventory nor monetary are not counted at all. Example: three
    /// rows with two successes and one failure shows "2 Succeeded, 1 Failed!".
    /// </summary>
    private async void DeleteMenuItem_Click(object sender, EventArgs e)
    {
        if (ItemsDgv.SelectedRows.Count == 0)
            return;
        if (MessageBox.Show(@"Selected Transaction(s) Will Be Deleted! Continue?", @"Galrirex Says:",
                MessageBoxButtons.YesNo) != DialogResult.Yes)
            return;
        var succeeded = 0;
        var failed = 0;
        for (var i = 0; i < ItemsDgv.SelectedRows.Count; i++)
        {
            var item = ItemsDgv.SelectedRows[i].DataBoundItem as InventoryTransaction;
            if (item is not null)
            {
                var response = await SellingSession.RemoveTransactionAsync(ActivitySession.CurrentSession, item);
                if (response.Status)
                    succeeded++;
                else
                    failed++;
            }
            else
            {
                var cItem = ItemsDgv.SelectedRows[i].DataBoundItem as MonetaryTransaction;
                if (cItem is not null)
                {
                    var response = await CashHandlingSession.RemoveTransactionAsync(ActivitySession.CurrentSession,
                        cItem);
                    if (response.Status)
                        succeeded++;
                    else
                        failed++;
                }
            }
        }

        _ = MessageBox.Show($"{succeeded} Succeeded, {failed} Failed!");
    }

    /// <summary>
    /// Matches the Party string against the selected item's Name. If the selection is not a
    /// NamedBusinessObject, the name is null and only transactions with a null Party match. The
    /// profit label is left unchanged.
    /// </summary>
    private void PartyCombobox_SelectedIndexChanged(object sender, EventArgs e)
    {
        var shown = Transactions?.Where(x =>
            x.Party == (PartyCombobox.SelectedItem as NamedBusinessObject)?.Name).ToList();
        ItemsDgv.DataSource = shown;
        CountLabel.Text = shown?.Count.ToString();
        TotalLabel.Text = shown?.Sum(x => x.TotalAmount).ToString("N2");
    }

    /// <summary>
    /// Compares AssociatedUser with the ID of the selected user through Equals.
    /// </summary>
    private void UserComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        var shown = Transactions?.Where(x =>
            x.AssociatedUser.Equals((UserComboBox.SelectedItem as ApplicationUser)?.ID)).ToList();
        ItemsDgv.DataSource = shown;
        CountLabel.Text = shown?.Count.ToString();
        TotalLabel.Text = shown?.Sum(x => x.TotalAmount).ToString("N2");
    }

    /// <summary>
    /// Matches on the combo box Text rather than SelectedItem. Only inventory transactions can
    /// match, and only when one of their cart items has that exact name.
    /// </summary>
    private void ItemComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        var shown = Transactions?.Where(x =>
            x is InventoryTransaction tt &&
            tt.CartItems.Any(y => y.Item.Name == ItemComboBox.Text)).ToList();
        ItemsDgv.DataSource = shown;
        CountLabel.Text = shown?.Count.ToString();
        TotalLabel.Text = shown?.Sum(x => x.TotalAmount).ToString("N2");
    }

    /// <summary>
    /// Replaces each cell value with its ToString result, so object-valued properties such as
    /// Location show as text. A null value stays null.
    /// </summary>
    private void ItemsDgv_CellFormatting(object sender,
        DataGridViewCellFormattingEventArgs e)
    {
        e.Value = e.Value?.ToString();
    }

    /// <summary>
    /// Matching depends on how the Location type implements Equals against the selected list item.
    /// </summary>
    private void LocationToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        var shown = Transactions?.Where(x =>
            x.Location.Equals(LocationToolStripComboBox.SelectedItem)).ToList();
        ItemsDgv.DataSource = shown;
        CountLabel.Text = shown?.Count.ToString();
        TotalLabel.Text = shown?.Sum(x => x.TotalAmount).ToString("N2");
    }

    /// <summary>
    /// The bounds check in GotoPageAsync ignores a click past the last page.
    /// </summary>
    private async void GotoNext_Click(object sender, EventArgs e)
    {
        await GotoPageAsync(PageNumber + 1);
    }

    private async void GotoPrevious_Click(object sender, EventArgs e)
    {
        await GotoPageAsync(PageNumber - 1);
    }

    private async void GotoLast_Click(object sender, EventArgs e)
    {
        // Converts the decimal page count to an int, for example 3.0 becomes page 3.
        await GotoPageAsync(Convert.ToInt32(TotalPages));
    }

    /// <summary>
    /// Refetches sales page 1, even when it is already on screen. It also recomputes the page
    /// count and the range totals, so it works as a refresh; any other kind is reloaded whole.
    /// </summary>
    private async void GotoFirst_Click(object sender, EventArgs e)
    {
        if (TransactionType != typeof(Sale))
        {
            await ReloadDataAsync();
            return;
        }

        IsBusy = true;
        PageNumber = 1;

        var progressIndicator = new Progress<int>(value => progressBar1.Value = value);
        var report = await GetSalesAsync(FromDatePicker.Value, ToDatePicker.Value, PageNumber, PageSize,
            progressIndicator);
        if (report is null)
        {
            _ = MessageBox.Show("Could not get report");
            IsBusy = false;
            return;
        }

        // Example: exactly 50 transactions with PageSize 50 gives 1.0, which is one page.
        var pageCount = (decimal)report.NumberOfTransactions / PageSize;

        TotalPages = Math.Ceiling(pageCount);
        if (TotalPages < 1)
            TotalPages = 1;

        TotalPagesLabel.Text = "of " + TotalPages;

        CurrentPageTextBox.Text = PageNumber.ToString();

        Transactions = report.Transactions;

        ProfitLabel.Text = report.Profit.ToString("N2");
        CountLabel.Text = report.NumberOfTransactions.ToString();
        TotalLabel.Text = report.TotalOfTransactions.ToString("N2");

        ItemsDgv.DataSource = Transactions;

        IsBusy = false;
    }

    /// <summary>
    /// The components container owns ContextMenuStrip1 and ToolTip1, which were created with it, so
    /// disposing it releases both.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Creates every control, sets its layout and wires the event handlers for the menu items, the
    /// filter combo boxes, the paging picture boxes and cell formatting. Layout is suspended while
    /// all this is set up and resumed at the end. The grid columns are added in display order, and
    /// the date pickers are added later by the constructor.
    /// </summary>
    private void InitializeComponent()
    {
            components = new System.ComponentModel.Container();
            this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReprintMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ItemComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.ToolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.UserComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.ToolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PartyCombobox = new System.Windows.Forms.ToolStripComboBox();
            this.PartyLabel = new System.Windows.Forms.ToolStripLabel();
            this.ToolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ToolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.LocationToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.RestoreButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TypeNameLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ItemsDgv = new System.Windows.Forms.DataGridView();
            this.LocationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PartyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ProfitLabel = new System.Windows.Forms.Label();
            this.CountLabel = new System.Windows.Forms.Label();
            this.TotalLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.GotoLast = new System.Windows.Forms.PictureBox();
            this.GotoNext = new System.Windows.Forms.PictureBox();
            this.GotoPrevious = new System.Windows.Forms.PictureBox();
            this.CurrentPageTextBox = new System.Windows.Forms.TextBox();
            this.GotoFirst = new System.Windows.Forms.PictureBox();
            this.TotalPagesLabel = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ContextMenuStrip1.SuspendLayout();
            this.ToolStrip2.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsDgv)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GotoLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GotoNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GotoPrevious)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GotoFirst)).BeginInit();
            this.SuspendLayout();
            // 
            // DeleteMenuItem
            // 
            this.DeleteMenuItem.Name = "DeleteMenuItem";
            this.DeleteMenuItem.Size = new System.Drawing.Size(112, 22);
            this.DeleteMenuItem.Text = "Delete";
            this.DeleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
            // 
            // ReprintMenuItem1
            // 
            this.ReprintMenuItem1.Name = "ReprintMenuItem1";
            this.ReprintMenuItem1.Size = new System.Drawing.Size(112, 22);
            this.ReprintMenuItem1.Text = "Reprint";
            this.ReprintMenuItem1.Click += new System.EventHandler(this.ReprintMenuItem1_Click);
            // 
            // ViewMenuItem
            // 
            this.ViewMenuItem.Name = "ViewMenuItem";
            this.ViewMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ViewMenuItem.Text = "View";
            this.ViewMenuItem.Click += new System.EventHandler(this.ViewMenuItem_Click);
            // 
            // ContextMenuStrip1
            // 
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewMenuItem,
            this.ReprintMenuItem1,
            this.DeleteMenuItem});
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new System.Drawing.Size(113, 70);
            // 
            // ToolStripLabel2
            // 
            this.ToolStripLabel2.Name = "ToolStripLabel2";
            this.ToolStripLabel2.Size = new System.Drawing.Size(58, 15);
            this.ToolStripLabel2.Text = "Start Date";
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            this.ToolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // ItemComboBox
            // 
            this.ItemComboBox.Name = "ItemComboBox";
            this.ItemComboBox.Size = new System.Drawing.Size(140, 23);
            this.ItemComboBox.SelectedIndexChanged += new System.EventHandler(this.ItemComboBox_SelectedIndexChanged);
            // 
            // ToolStripLabel4
            // 
            this.ToolStripLabel4.Name = "ToolStripLabel4";
            this.ToolStripLabel4.Size = new System.Drawing.Size(84, 24);
            this.ToolStripLabel4.Text = "Inventory Item";
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // UserComboBox
            // 
            this.UserComboBox.Name = "UserComboBox";
            this.UserComboBox.Size = new System.Drawing.Size(140, 27);
            this.UserComboBox.SelectedIndexChanged += new System.EventHandler(this.UserComboBox_SelectedIndexChanged);
            // 
            // ToolStripLabel3
            // 
            this.ToolStripLabel3.Name = "ToolStripLabel3";
            this.ToolStripLabel3.Size = new System.Drawing.Size(30, 24);
            this.ToolStripLabel3.Text = "User";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // PartyCombobox
            // 
            this.PartyCombobox.Name = "PartyCombobox";
            this.PartyCombobox.Size = new System.Drawing.Size(140, 27);
            this.PartyCombobox.SelectedIndexChanged += new System.EventHandler(this.PartyCombobox_SelectedIndexChanged);
            // 
            // PartyLabel
            // 
            this.PartyLabel.Name = "PartyLabel";
            this.PartyLabel.Size = new System.Drawing.Size(34, 24);
            this.PartyLabel.Text = "Party";
            // 
            // ToolStripLabel1
            // 
            this.ToolStripLabel1.Name = "ToolStripLabel1";
            this.ToolStripLabel1.Size = new System.Drawing.Size(41, 24);
            this.ToolStripLabel1.Text = "Filters:";
            // 
            // ToolStrip2
            // 
            this.ToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripLabel1,
            this.toolStripLabel5,
            this.LocationToolStripComboBox,
            this.PartyLabel,
            this.PartyCombobox,
            this.ToolStripSeparator1,
            this.ToolStripLabel3,
            this.UserComboBox,
            this.ToolStripSeparator2,
            this.ToolStripLabel4,
            this.ItemComboBox,
            this.ToolStripSeparator3,
            this.ToolStripLabel2});
            this.ToolStrip2.Location = new System.Drawing.Point(0, 51);
            this.ToolStrip2.Name = "ToolStrip2";
            this.ToolStrip2.Size = new System.Drawing.Size(816, 27);
            this.ToolStrip2.TabIndex = 32;
            this.ToolStrip2.Text = "ToolStrip2";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(70, 24);
            this.toolStripLabel5.Text = "Department";
            // 
            // LocationToolStripComboBox
            // 
            this.LocationToolStripComboBox.Name = "LocationToolStripComboBox";
            this.LocationToolStripComboBox.Size = new System.Drawing.Size(121, 27);
            this.LocationToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.LocationToolStripComboBox_SelectedIndexChanged);
            // 
            // RestoreButton
            // 
            this.RestoreButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.RestoreButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RestoreButton.Name = "RestoreButton";
            this.RestoreButton.Size = new System.Drawing.Size(97, 22);
            this.RestoreButton.Text = "Restore Window";
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TypeNameLabel,
            this.RestoreButton,
            this.toolStripButton1,
            this.toolStripButton2});
            this.ToolStrip1.Location = new System.Drawing.Point(0, 26);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(816, 25);
            this.ToolStrip1.TabIndex = 31;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // TypeNameLabel
            // 
            this.TypeNameLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.TypeNameLabel.Name = "TypeNameLabel";
            this.TypeNameLabel.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::MelveRo.Properties.Resources.Print_16x;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Print";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::MelveRo.Properties.Resources.Export_16x;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "Export";
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel1.ColumnCount = 3;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TableLayoutPanel1.Controls.Add(this.ItemsDgv, 0, 0);
            this.TableLayoutPanel1.Location = new System.Drawing.Point(22, 90);
            this.TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(646, 356);
            this.TableLayoutPanel1.TabIndex = 30;
            // 
            // ItemsDgv
            // 
            this.ItemsDgv.AllowUserToAddRows = false;
            this.ItemsDgv.AllowUserToDeleteRows = false;
            this.ItemsDgv.AllowUserToResizeColumns = false;
            this.ItemsDgv.AllowUserToResizeRows = false;
            this.ItemsDgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ItemsDgv.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ItemsDgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ItemsDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ItemsDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LocationColumn,
            this.IdColumn,
            this.PartyColumn,
            this.TotalColumn,
            this.StatusColumn,
            this.DateColumn,
            this.UserColumn,
            this.DiscountColumn,
            this.ProfitColumn});
            this.TableLayoutPanel1.SetColumnSpan(this.ItemsDgv, 3);
            this.ItemsDgv.ContextMenuStrip = this.ContextMenuStrip1;
            this.ItemsDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemsDgv.Location = new System.Drawing.Point(4, 3);
            this.ItemsDgv.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ItemsDgv.Name = "ItemsDgv";
            this.ItemsDgv.ReadOnly = true;
            this.ItemsDgv.RowHeadersVisible = false;
            this.ItemsDgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ItemsDgv.Size = new System.Drawing.Size(638, 350);
            this.ItemsDgv.TabIndex = 15;
            this.ItemsDgv.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ItemsDgv_CellFormatting);
            // 
            // LocationColumn
            // 
            this.LocationColumn.DataPropertyName = "Location";
            this.LocationColumn.HeaderText = "Department";
            this.LocationColumn.Name = "LocationColumn";
            this.LocationColumn.ReadOnly = true;
            // 
            // IdColumn
            // 
            this.IdColumn.HeaderText = "ID";
            this.IdColumn.Name = "IdColumn";
            this.IdColumn.ReadOnly = true;
            // 
            // PartyColumn
            // 
            this.PartyColumn.FillWeight = 200F;
            this.PartyColumn.HeaderText = "Party";
            this.PartyColumn.Name = "PartyColumn";
            this.PartyColumn.ReadOnly = true;
            // 
            // TotalColumn
            // 
            this.TotalColumn.HeaderText = "Total";
            this.TotalColumn.Name = "TotalColumn";
            this.TotalColumn.ReadOnly = true;
            // 
            // StatusColumn
            // 
            this.StatusColumn.HeaderText = "Status";
            this.StatusColumn.Name = "StatusColumn";
            this.StatusColumn.ReadOnly = true;
            // 
            // DateColumn
            // 
            this.DateColumn.HeaderText = "Date and Time";
            this.DateColumn.Name = "DateColumn";
            this.DateColumn.ReadOnly = true;
            // 
            // UserColumn
            // 
            this.UserColumn.HeaderText = "Created By";
            this.UserColumn.Name = "UserColumn";
            this.UserColumn.ReadOnly = true;
            // 
            // DiscountColumn
            // 
            this.DiscountColumn.HeaderText = "Discount";
            this.DiscountColumn.Name = "DiscountColumn";
            this.DiscountColumn.ReadOnly = true;
            // 
            // ProfitColumn
            // 
            this.ProfitColumn.DataPropertyName = "Profit";
            this.ProfitColumn.HeaderText = "Profit";
            this.ProfitColumn.Name = "ProfitColumn";
            this.ProfitColumn.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(676, 118);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Count:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(676, 201);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "Total:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Maroon;
            this.label4.Location = new System.Drawing.Point(676, 278);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 37;
            this.label4.Text = "Profit:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ProfitLabel
            // 
            this.ProfitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProfitLabel.AutoSize = true;
            this.ProfitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ProfitLabel.ForeColor = System.Drawing.Color.Maroon;
            this.ProfitLabel.Location = new System.Drawing.Point(676, 291);
            this.ProfitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ProfitLabel.Name = "ProfitLabel";
            this.ProfitLabel.Size = new System.Drawing.Size(88, 20);
            this.ProfitLabel.TabIndex = 36;
            this.ProfitLabel.Text = "Loading...";
            this.ProfitLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CountLabel
            // 
            this.CountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CountLabel.AutoSize = true;
            this.CountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.CountLabel.ForeColor = System.Drawing.Color.Maroon;
            this.CountLabel.Location = new System.Drawing.Point(676, 131);
            this.CountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CountLabel.Name = "CountLabel";
            this.CountLabel.Size = new System.Drawing.Size(88, 20);
            this.CountLabel.TabIndex = 35;
            this.CountLabel.Text = "Loading...";
            this.CountLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TotalLabel
            // 
            this.TotalLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TotalLabel.AutoSize = true;
            this.TotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.TotalLabel.ForeColor = System.Drawing.Color.Maroon;
            this.TotalLabel.Location = new System.Drawing.Point(676, 214);
            this.TotalLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalLabel.Name = "TotalLabel";
            this.TotalLabel.Size = new System.Drawing.Size(88, 20);
            this.TotalLabel.TabIndex = 35;
            this.TotalLabel.Text = "Loading...";
            this.TotalLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel2.Controls.Add(this.GotoLast, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.GotoNext, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.GotoPrevious, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.CurrentPageTextBox, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.GotoFirst, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.TotalPagesLabel, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(22, 457);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(273, 23);
            this.tableLayoutPanel2.TabIndex = 96;
            // 
            // GotoLast
            // 
            this.GotoLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GotoLast.Image = global::MelveRo.Properties.Resources.GoToLast_16x;
            this.GotoLast.Location = new System.Drawing.Point(231, 3);
            this.GotoLast.Name = "GotoLast";
            this.GotoLast.Size = new System.Drawing.Size(39, 17);
            this.GotoLast.TabIndex = 11;
            this.GotoLast.TabStop = false;
            this.GotoLast.Click += new System.EventHandler(this.GotoLast_Click);
            // 
            // GotoNext
            // 
            this.GotoNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GotoNext.Image = global::MelveRo.Properties.Resources.Next_16x;
            this.GotoNext.Location = new System.Drawing.Point(191, 3);
            this.GotoNext.Name = "GotoNext";
            this.GotoNext.Size = new System.Drawing.Size(34, 17);
            this.GotoNext.TabIndex = 10;
            this.GotoNext.TabStop = false;
            this.GotoNext.Click += new System.EventHandler(this.GotoNext_Click);
            // 
            // GotoPrevious
            // 
            this.GotoPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GotoPrevious.Image = global::MelveRo.Properties.Resources.Previous_16x;
            this.GotoPrevious.Location = new System.Drawing.Point(43, 3);
            this.GotoPrevious.Name = "GotoPrevious";
            this.GotoPrevious.Size = new System.Drawing.Size(34, 17);
            this.GotoPrevious.TabIndex = 9;
            this.GotoPrevious.TabStop = false;
            this.GotoPrevious.Click += new System.EventHandler(this.GotoPrevious_Click);
            // 
            // CurrentPageTextBox
            // 
            this.CurrentPageTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CurrentPageTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CurrentPageTextBox.Enabled = false;
            this.CurrentPageTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.CurrentPageTextBox.Location = new System.Drawing.Point(80, 3);
            this.CurrentPageTextBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.CurrentPageTextBox.Name = "CurrentPageTextBox";
            this.CurrentPageTextBox.Size = new System.Drawing.Size(40, 16);
            this.CurrentPageTextBox.TabIndex = 6;
            // 
            // GotoFirst
            // 
            this.GotoFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GotoFirst.Image = global::MelveRo.Properties.Resources.GoToFirst_16x;
            this.GotoFirst.Location = new System.Drawing.Point(3, 3);
            this.GotoFirst.Name = "GotoFirst";
            this.GotoFirst.Size = new System.Drawing.Size(34, 17);
            this.GotoFirst.TabIndex = 8;
            this.GotoFirst.TabStop = false;
            this.GotoFirst.Click += new System.EventHandler(this.GotoFirst_Click);
            // 
            // TotalPagesLabel
            // 
            this.TotalPagesLabel.AutoSize = true;
            this.TotalPagesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TotalPagesLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.TotalPagesLabel.Location = new System.Drawing.Point(123, 0);
            this.TotalPagesLabel.Name = "TotalPagesLabel";
            this.TotalPagesLabel.Size = new System.Drawing.Size(62, 23);
            this.TotalPagesLabel.TabIndex = 12;
            this.TotalPagesLabel.Text = "of 1";
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar1.Location = new System.Drawing.Point(0, 78);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(816, 5);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 97;
            // 
            // TransactionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.ProfitLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TotalLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CountLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ToolStrip2);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Name = "TransactionsPage";
            this.Padding = new System.Windows.Forms.Padding(0, 26, 0, 0);
            this.Size = new System.Drawing.Size(816, 489);
            this.ContextMenuStrip1.ResumeLayout(false);
            this.ToolStrip2.ResumeLayout(false);
            this.ToolStrip2.PerformLayout();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemsDgv)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GotoLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GotoNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GotoPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GotoFirst)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
}

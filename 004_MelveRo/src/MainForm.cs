using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.Core;
using MelveRo.Controls;
using MelveRo.NonUI_Classes;
using MelveRo.Pages;

namespace MelveRo
{
    /// <summary>
    /// The main window: the menu opens each page in the content panel, and each control that no
    /// page hosts in a dialog. A page is built the first time it is opened, since page
    /// constructors read the current session, and is kept for later visits; its data is reloaded
    /// every time it is shown.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The transaction kinds the transactions page lists, with their menu titles.
        /// </summary>
        private static readonly (string Title, Type Type)[] TransactionKinds =
        [
            ("Sales Invoices", typeof(Sale)),
            ("Receipts", typeof(Receipt)),
            ("Returns Inwards", typeof(ReturnsIn)),
            ("Purchases", typeof(Purchase)),
            ("Returns Outwards", typeof(ReturnsOut)),
            ("Write Off", typeof(Adjustment)),
            ("Orders", typeof(PurchaseOrder)),
            ("Inventory Transfers", typeof(InventoryTransfer)),
            ("Refunds", typeof(CustomerPayment)),
            ("Expenses", typeof(ExpensePayment)),
            ("Supplier Payments", typeof(SupplierPayment)),
            ("Cash Transfer", typeof(CashTransfer)),
        ];

        /// <summary>
        /// Pages built so far, keyed by their page class, or by the transaction type for the
        /// transactions pages (one page per kind).
        /// </summary>
        private readonly Dictionary<Type, IFensatixPage> pages = [];

        public MainForm()
        {
            InitializeComponent();

            foreach (var kind in TransactionKinds)
            {
                TransactionsMenuItem.DropDownItems.Add(kind.Title, null,
                    async (_, _) => await ShowPageAsync(kind.Type, () => new TransactionsPage { TransactionType = kind.Type }));
            }
        }

        /// <summary>
        /// Puts the page for the key into the content panel, building it first if needed, and
        /// reloads its data.
        /// </summary>
        private async Task ShowPageAsync(Type key, Func<IFensatixPage> create)
        {
            if (!pages.TryGetValue(key, out var page))
            {
                page = create();
                page.Dock = DockStyle.Fill;
                pages[key] = page;
            }

            ContentPanel.Controls.Clear();
            ContentPanel.Controls.Add(page);
            await page.ReloadDataAsync();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Pages taken out of the content panel are outside the control tree, so closing the
            // form does not dispose them.
            foreach (var page in pages.Values.Where(x => x.Parent is null))
                page.Dispose();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Shows the control alone in a modal dialog whose inside is the control's size.
        /// </summary>
        private void ShowInDialog(Control control, string title, Func<Task>? load = null)
        {
            using var form = new Form
            {
                ClientSize = control.Size,
                Text = title,
                StartPosition = FormStartPosition.CenterParent
            };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            if (load != null)
                form.Shown += async (_, _) => await load();
            form.ShowDialog(this);
        }

        /// <summary>
        /// A plain pick of one entry of a cached list, shown by name; null when the dialog is
        /// closed without a pick.
        /// </summary>
        private T? Pick<T>(string title, IEnumerable<T> items) where T : class
        {
            var listBox = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };
            listBox.Items.AddRange(items.Cast<object>().ToArray());
            var okButton = new Button { Dock = DockStyle.Bottom, Text = "OK", DialogResult = DialogResult.OK };
            using var form = new Form
            {
                Width = 400,
                Height = 500,
                Text = title,
                StartPosition = FormStartPosition.CenterParent,
                AcceptButton = okButton
            };
            form.Controls.Add(listBox);
            form.Controls.Add(okButton);
            listBox.DoubleClick += (_, _) => form.DialogResult = DialogResult.OK;

            return form.ShowDialog(this) == DialogResult.OK ? listBox.SelectedItem as T : null;
        }

        private async void TillMenuItem_Click(object sender, EventArgs e)
        {
            await ShowPageAsync(typeof(PaymentPage), () => new PaymentPage());
        }

        private async void SalesMenuItem_Click(object sender, EventArgs e)
        {
            await ShowPageAsync(typeof(BillingPage), () => new BillingPage());
        }

        private async void StoreMenuItem_Click(object sender, EventArgs e)
        {
            await ShowPageAsync(typeof(StoreTransactionsPage), () => new StoreTransactionsPage());
        }

        private async void StockTakingMenuItem_Click(object sender, EventArgs e)
        {
            await ShowPageAsync(typeof(StockTakingPage), () => new StockTakingPage());
        }

        private async void AccountsMenuItem_Click(object sender, EventArgs e)
        {
            await ShowPageAsync(typeof(AccountingPage), () => new AccountingPage());
        }

        private async void CopayersMenuItem_Click(object sender, EventArgs e)
        {
            await ShowPageAsync(typeof(CopayersPage), () => new CopayersPage());
        }

        private async void SettingsMenuItem_Click(object sender, EventArgs e)
        {
            await ShowPageAsync(typeof(SettingsPage), () => new SettingsPage());
        }

        private async void RecycleBinMenuItem_Click(object sender, EventArgs e)
        {
            await ShowPageAsync(typeof(RecycleBinPage), () => new RecycleBinPage());
        }

        private async void NewProductMenuItem_Click(object sender, EventArgs e)
        {
            await new ItemGroupApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();
            // No product: the control starts blank and builds the product from its fields on save.
            ShowInDialog(new DeployNewProductControl(null!), "New Product");
        }

        private void NewServiceMenuItem_Click(object sender, EventArgs e)
        {
            ShowInDialog(new NewServiceControl(), "New Service");
        }

        private void NewProductGroupMenuItem_Click(object sender, EventArgs e)
        {
            ShowInDialog(new NewProductGroupControl(), "New Product Group");
        }

        private async void EditServiceMenuItem_Click(object sender, EventArgs e)
        {
            // Services are cached only by a refresh, not when one is saved.
            await new ServiceApiRepository(ApiClientProvider.HttpClient).RefreshAsync();
            var service = Pick("Edit Service: pick a service", ServiceApiRepository.All);
            if (service is null)
                return;
            ShowInDialog(new NewServiceControl(service), "Edit Service");
        }

        private void EditProductGroupMenuItem_Click(object sender, EventArgs e)
        {
            var group = Pick("Edit Product Group: pick a group", ItemGroupApiRepository.All);
            if (group is null)
                return;
            ShowInDialog(new NewProductGroupControl(group), "Edit Product Group");
        }

        private async void ConvertStockMenuItem_Click(object sender, EventArgs e)
        {
            // The pickers and the stock list offer the stock and users as the server holds them
            // now, as the pages read them when shown.
            await new InventoryApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();
            var item = Pick("Convert Stock: pick the item to convert", InventoryCache.ActiveInventory);
            if (item is null)
                return;
            ShowInDialog(new ConvertInventoryControl(item), "Convert Stock");
        }

        private async void ItemHistoryMenuItem_Click(object sender, EventArgs e)
        {
            await new InventoryApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();
            var item = Pick("Item History: pick an item", InventoryCache.ActiveInventory);
            if (item is null)
                return;
            // The control loads the item's first page of history by itself once it is up.
            ShowInDialog(new ViewInventoryItemControl { Inventory = item }, "Item History");
        }

        private async void PrintStockListMenuItem_Click(object sender, EventArgs e)
        {
            await new InventoryApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();
            // Zero copies: the print dialog lets the user pick the printer and the copies.
            new PrintInventoryModel(InventoryCache.ActiveInventory, "Stock List").Print(0);
        }

        private void SuppliersMenuItem_Click(object sender, EventArgs e)
        {
            // Its labels are drawn in the light control colour, for the dark strip it was made for.
            var view = new SupplierView { BackColor = SystemColors.ControlDarkDark };
            ShowInDialog(view, "Suppliers", view.ReloadData);
        }

        private async void UserRolesMenuItem_Click(object sender, EventArgs e)
        {
            await new ApplicationUserApiRepository(ApiClientProvider.HttpClient).RefreshAsync();
            var user = Pick("User Roles: pick a user", ApplicationUserApiRepository.All);
            if (user is null)
                return;
            ShowInDialog(new UserRolesControl(user), "User Roles");
        }
    }
}

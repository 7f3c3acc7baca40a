using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions.Monetary;

namespace MelveRo.Controls
{
    /// <summary>
    /// Shows one cash account with its history for a date range, a page at a time.
    /// </summary>
    public partial class ViewCashAccountControl : UserControl
    {
        private const int PageSize = 50;

        private readonly CashAccount account;

        /// <summary>
        /// Pages are 1-based.
        /// </summary>
        private int pageNumber = 1;

        public ViewCashAccountControl(CashAccount account)
        {
            InitializeComponent();
            this.account = account;

            NameLabel.Text = account.Name;
            AccountNumberLabel.Text = account.AccountNumber;
            AccountTypeLabel.Text = account.AccountType.ToString();
            OpeningBalanceLabel.Text = account.OpeningBalance.ToString("N2");
            CurrentBalanceLabel.Text = account.CurrentBalance.ToString("N2");

            // The history opens on the last thirty days.
            FromDatePicker.Value = DateTime.Today.AddDays(-30);
            ToDatePicker.Value = DateTime.Now;
        }

        /// <summary>
        /// Fetches one page of the account's history for the chosen dates. A page shorter than
        /// PageSize is the last one, so Next is offered only after a full page.
        /// </summary>
        private async Task LoadHistoryAsync(int page)
        {
            var progress = new Progress<int>(value => HistoryProgressBar.Value = value);
            var repository = new CashAccountApiRepository(ApiClientProvider.HttpClient);
            try
            {
                var history = await repository.GetHistory(account.ID, FromDatePicker.Value, ToDatePicker.Value, page, PageSize, progress);
                pageNumber = page;
                HistoryDGV.DataSource = history;
                PageLabel.Text = "Page " + pageNumber;
                BTNPrevious.Enabled = pageNumber > 1;
                BTNNext.Enabled = history.Rows.Count >= PageSize;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
            }
        }

        private async void ViewCashAccountControl_Load(object sender, EventArgs e)
        {
            await LoadHistoryAsync(1);
        }

        private async void BTNRefresh_Click(object sender, EventArgs e)
        {
            // New dates start again from the first page.
            await LoadHistoryAsync(1);
        }

        private async void BTNPrevious_Click(object sender, EventArgs e)
        {
            await LoadHistoryAsync(pageNumber - 1);
        }

        private async void BTNNext_Click(object sender, EventArgs e)
        {
            await LoadHistoryAsync(pageNumber + 1);
        }

        private void BTNClose_Click(object sender, EventArgs e)
        {
            ParentForm?.Close();
        }
    }
}

using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.Core;
using MelveRo.Controls;
using MelveRo.NonUI_Classes;
using static Fensatix.Core.ActivitySession;

namespace MelveRo.Pages
{
    /// <summary>
    /// The till's selling page: a sale cart for a chosen customer, for the session's location and
    /// user. "Pay on Submit" makes Submit go on to the receipt window.
    /// </summary>
    public partial class BillingPage : IFensatixPage
    {
        public BillingPage()
        {
            InitializeComponent();

            var customerView = new CustomerView { Dock = DockStyle.Fill };
            var sale = new Sale(ClientApiRepository.Default, CurrentSession.HostUser.ID, CurrentSession.Location);
            SaleControl = new SaleControl(customerView, sale) { Dock = DockStyle.Fill };
            Controls.Add(SaleControl);
            SaleControl.BringToFront();
        }

        public SaleControl SaleControl { get; }

        /// <summary>
        /// Refreshes the customers, inventory and services of the cart. A reload in progress makes
        /// later calls return at once.
        /// </summary>
        public override async Task ReloadDataAsync()
        {
            if (IsBusy) return;

            IsBusy = true;
            try
            {
                await SaleControl.RefreshData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Galrirex Says:");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void PayOnSubmitToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            SaleControl.SubmitAsPaid = PayOnSubmitToolStripButton.Checked;
        }
    }
}

using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.Core;

namespace MelveRo.Controls
{
    /// <summary>
    /// Customer picker and balance strip of the sale cart.
    /// </summary>
    public partial class CustomerView : UserControl
    {
        Client customer;

        /// <summary>
        /// Raised whenever a customer is shown, by a pick in the list or by an assignment.
        /// </summary>
        public event EventHandler? CustomerChanged;

        public Client Customer
        {
            get { return customer; }
            set
            {
                customer = value;

                SelectedItemLabel.Text = customer.ToString();
                // The balance shows only when the customer owes or is owed something.
                CustomerBalanceLabel.Text = customer.CurrentBalance.ToString("N2");
                CustomerBalanceLabel.Visible = customer.CurrentBalance != 0;

                ItemsComboBox.Text = customer.ToString();

                CustomerChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public CustomerView()
        {
            this.InitializeComponent();
            // Sets the field rather than the property, so the labels keep their designer text
            // until a customer is shown.
            customer = ClientApiRepository.Default;
        }

        /// <summary>
        /// Shows the default (walk-in) customer.
        /// </summary>
        public void Reset_Selection()
        {
            Customer = ClientApiRepository.Default;
        }

        /// <summary>
        /// Fetches the clients from the server, then rebuilds the list from them.
        /// </summary>
        public async Task ReloadData()
        {
            await new ClientApiRepository(ApiClientProvider.HttpClient).RefreshAsync();

            LoadFreshData();
        }

        /// <summary>
        /// Rebuilds the list from the cached clients. The customer shown stays, as its refreshed
        /// object, when it is still in the cache; otherwise the default customer is shown.
        /// </summary>
        public void LoadFreshData()
        {
            ItemsComboBox.Items.Clear();
            ItemsComboBox.Items.AddRange(ClientApiRepository.All.ToArray());

            if (ClientApiRepository.AllById.TryGetValue(customer.ID, out var current))
            {
                Customer = current;
            }
            else
            {
                Reset_Selection();
            }
        }

        private void ItemsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assigning the customer sets the combo box text, which selects the same item again;
            // the reference check keeps that from raising CustomerChanged twice.
            if (ItemsComboBox.SelectedItem is Client selected && !ReferenceEquals(selected, customer))
            {
                Customer = selected;
            }
        }
    }
}

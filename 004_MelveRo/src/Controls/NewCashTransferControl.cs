using System;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions.Monetary;

namespace MelveRo.Controls
{
    /// <summary>
    /// Moves money from one cash account to another as a CashTransfer of the current session.
    /// </summary>
    public partial class NewCashTransferControl : UserControl
    {
        public NewCashTransferControl()
        {
            InitializeComponent();
            FromAccountComboBox.DataSource = CashAccountApiRepository.All;
            FromAccountComboBox.ValueMember = "Name";
            FromAccountComboBox.SelectedValue = CashAccountApiRepository.Default.Name;

            // A BindingSource of its own gives this box its own position. Bound to the same list
            // directly, both boxes would share one and always show the same account.
            ToAccountComboBox.DataSource = new BindingSource(CashAccountApiRepository.All, null);
            ToAccountComboBox.ValueMember = "Name";
        }

        /// <summary>
        /// Needs two different accounts and an amount above zero. The server's response is shown,
        /// and the form closes only when it reports success.
        /// </summary>
        private async void BTNSave_Click(object sender, EventArgs e)
        {
            if (FromAccountComboBox.SelectedItem is not CashAccount fromAccount || ToAccountComboBox.SelectedItem is not CashAccount toAccount)
            {
                MessageBox.Show("Select both Accounts!", "Galrirex Says:");
                return;
            }

            if (fromAccount.ID == toAccount.ID)
            {
                MessageBox.Show("Select two different Accounts!", "Galrirex Says:");
                return;
            }

            if (!decimal.TryParse(AmountTextBox.Text, out var amount) || amount <= 0)
            {
                MessageBox.Show("Invalid Amount!", "Galrirex Says:");
                return;
            }

            try
            {
                var transfer = new CashTransfer(ActivitySession.CurrentSession.HostUser.ID,
                                                fromAccount,
                                                toAccount,
                                                ActivitySession.CurrentSession.Location,
                                                amount,
                                                "Original")
                {
                    Explanation = ExplanationTextBox.Text
                };

                var response = await CashHandlingSession.AddTransactionAsync(ActivitySession.CurrentSession, transfer);
                MessageBox.Show(response.Response, "Galrirex Says: ");
                if (response.Status)
                {
                    ParentForm?.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
            }
        }

        private void BTNCancel_Click(object sender, EventArgs e)
        {
            ParentForm?.Close();
        }

        private void NewCashTransferControl_Load(object sender, EventArgs e)
        {
            // ParentForm is only known once the control is sited on a form. This lets Enter submit.
            if (ParentForm is not null)
            {
                ParentForm.AcceptButton = BTNSave;
            }
        }
    }
}

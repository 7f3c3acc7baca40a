using System;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Monetary;

namespace MelveRo.Controls
{
    /// <summary>
    /// Pays an expense out of a cash account. The payment is built and sent by PaymentRouter and
    /// joins the current session's history once the server accepts it.
    /// </summary>
    public partial class NewExpenseControl : UserControl
    {
        public NewExpenseControl()
        {
            InitializeComponent();
            ExpenseComboBox.DataSource = ExpenseApiRepository.All;

            AccountComboBox.DataSource = CashAccountApiRepository.All;
            // ValueMember must be set before SelectedValue so the default account is matched by
            // its Name.
            AccountComboBox.ValueMember = "Name";
            AccountComboBox.SelectedValue = CashAccountApiRepository.Default.Name;
        }

        /// <summary>
        /// Needs an expense, an account and an amount above zero. The server's response is shown,
        /// and the form closes only when it reports success.
        /// </summary>
        private async void BTNSave_Click(object sender, EventArgs e)
        {
            if (ExpenseComboBox.SelectedItem is not Expense expense || AccountComboBox.SelectedItem is not CashAccount account)
            {
                MessageBox.Show("Select an Expense and an Account!", "Galrirex Says:");
                return;
            }

            if (!decimal.TryParse(AmountTextBox.Text, out var amount) || amount <= 0)
            {
                MessageBox.Show("Invalid Amount!", "Galrirex Says:");
                return;
            }

            try
            {
                var response = await PaymentRouter.PayAsync(amount, expense, account, ExplanationTextBox.Text);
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

        private void NewExpenseControl_Load(object sender, EventArgs e)
        {
            // ParentForm is only known once the control is sited on a form. This lets Enter submit.
            if (ParentForm is not null)
            {
                ParentForm.AcceptButton = BTNSave;
            }
        }
    }
}

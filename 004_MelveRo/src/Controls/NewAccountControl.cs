using System;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.Core.DTO.Transactions;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Monetary;

namespace MelveRo.Controls
{
    /// <summary>
    /// Creates a cash account or an expense account, or edits the cash account it is given.
    /// </summary>
    public partial class NewAccountControl : UserControl
    {
        /// <summary>
        /// The account being edited; null until a new account has been saved.
        /// </summary>
        private CashAccount? account;

        public NewAccountControl(CashAccount? account, CashAccountType type = CashAccountType.Cash)
        {
            InitializeComponent();
            // Money is paid through cash at hand or a bank (EFT) account, and spent on expense
            // accounts; the enum's other members are ledger kinds no payment screen uses.
            CBXAccountType.DataSource = new[] { CashAccountType.Cash, CashAccountType.EFT, CashAccountType.Expense };
            CBXAccountType.SelectedItem = type;
            this.account = account;

            // A null account leaves the fields blank for a new one.
            if (account is not null)
            {
                TBXName.Text = account.Name;
                TBXAccountNumber.Text = account.AccountNumber;
                TBXDescription.Text = account.Description;
                CBXAccountType.SelectedItem = account.AccountType;
                NUDOpeningBalance.Value = account.OpeningBalance;
                CHKIsinactive.Checked = account.IsInactive;
            }
        }

        /// <summary>
        /// Only success closes the host form. Failure or an exception keeps it open for another
        /// try.
        /// </summary>
        private async void BTNSave_Click(object sender, EventArgs e)
        {
            var repository = new CashAccountApiRepository(ApiClientProvider.HttpClient);
            try
            {
                FensatixResponse result;
                if (account is null && (CashAccountType)CBXAccountType.SelectedItem == CashAccountType.Expense)
                {
                    // An expense account is what ExpensePayment charges; it starts at its opening balance.
                    result = await new ExpenseApiRepository(ApiClientProvider.HttpClient).SaveAsync(new Expense(TBXName.Text, ActivitySession.CurrentSession.HostUser.ID)
                    {
                        AccountNumber = TBXAccountNumber.Text,
                        Description = TBXDescription.Text,
                        AccountType = CashAccountType.Expense,
                        OpeningBalance = NUDOpeningBalance.Value,
                        CurrentBalance = NUDOpeningBalance.Value,
                        IsInactive = CHKIsinactive.Checked
                    });
                }
                else if (account is null)
                {
                    var newAccount = new CashAccount(TBXName.Text,
                                                     ActivitySession.CurrentSession.HostUser.ID,
                                                     TBXAccountNumber.Text,
                                                     TBXDescription.Text)
                    {
                        AccountType = (CashAccountType)CBXAccountType.SelectedItem,
                        OpeningBalance = NUDOpeningBalance.Value,
                        // A new account holds nothing but its opening balance.
                        CurrentBalance = NUDOpeningBalance.Value,
                        IsInactive = CHKIsinactive.Checked
                    };

                    result = await repository.SaveAsync(newAccount);
                    if (result.Status)
                    {
                        account = newAccount;
                    }
                }
                else
                {
                    // A changed opening balance moves the current balance by the same amount.
                    account.CurrentBalance += NUDOpeningBalance.Value - account.OpeningBalance;
                    account.OpeningBalance = NUDOpeningBalance.Value;
                    account.Name = TBXName.Text;
                    account.AccountNumber = TBXAccountNumber.Text;
                    account.Description = TBXDescription.Text;
                    account.AccountType = (CashAccountType)CBXAccountType.SelectedItem;
                    account.IsInactive = CHKIsinactive.Checked;

                    result = await repository.UpdateAsync(account);
                }

                if (result.Status)
                {
                    MessageBox.Show("Success!", "Galrirex Says: ");
                    ParentForm?.Close();
                }
                else
                {
                    MessageBox.Show("Failed, Try Again", "Galrirex Says: ");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
            }
        }

        private void BTNClose_Click(object sender, EventArgs e)
        {
            ParentForm?.Close();
        }
    }
}

using System;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.ApiDataAccess.Base;

namespace MelveRo.Controls
{
    /// <summary>
    /// Read-only details of one receipt, payment or transfer: header, party, account, amount and
    /// status.
    /// </summary>
    public partial class MonetaryTransactionView : UserControl
    {
        public MonetaryTransactionView(MonetaryTransaction transaction)
        {
            InitializeComponent();

            TypeLabel.Text = transaction.TypeName;
            NumberLabel.Text = transaction.ID.ToString();
            DateLabel.Text = transaction.Created.ToString("G");
            // The user cache may not hold the author, for example one deleted since; the name the
            // transaction carries is shown then.
            UserLabel.Text = ApplicationUserApiRepository.AllById.TryGetValue(transaction.AssociatedUser, out var user)
                ? user.Name
                : transaction.AssociatedUserName;
            LocationLabel.Text = transaction.Location?.Name ?? transaction.LocationName;
            PartyLabel.Text = transaction.Party?.Name ?? string.Empty;
            AccountLabel.Text = transaction.Account?.Name ?? string.Empty;
            // The document the money settles, the expense it pays, or the account a transfer
            // goes to. A standalone receipt or payment has none.
            ReferenceLabel.Text = transaction switch
            {
                Receipt { AssociatedSale: not null } receipt => "Invoice " + receipt.AssociatedSale.ID,
                CustomerPayment { AssociatedReturnsIn: not null } payment => "Returns In " + payment.AssociatedReturnsIn.ID,
                SupplierPayment { Purchase: not null } payment => "Purchase " + payment.Purchase.ID,
                ExpensePayment payment => payment.Expense?.Name ?? string.Empty,
                CashTransfer transfer => "To " + transfer.ToAccount?.Name,
                _ => string.Empty
            };
            ExplanationTextBox.Text = transaction.Explanation;
            AmountLabel.Text = transaction.TotalAmount.ToString("N2");
            StatusLabel.Text = transaction.TransactionStatus;
        }

        private void BTNClose_Click(object sender, EventArgs e)
        {
            ParentForm?.Close();
        }
    }
}

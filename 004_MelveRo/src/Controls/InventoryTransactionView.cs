using System;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.ApiDataAccess.Base;

namespace MelveRo.Controls
{
    /// <summary>
    /// Read-only details of one inventory transaction: header, party, cart lines, totals and
    /// status.
    /// </summary>
    public partial class InventoryTransactionView : UserControl
    {
        public InventoryTransactionView(InventoryTransaction transaction)
        {
            InitializeComponent();

            TypeLabel.Text = transaction.TypeName;
            StatusLabel.Text = transaction.TransactionStatus;
            NumberLabel.Text = transaction.ID.ToString();
            DateLabel.Text = transaction.Created.ToString("G");
            // The user cache may not hold the author, for example one deleted since; the name the
            // transaction carries is shown then.
            UserLabel.Text = ApplicationUserApiRepository.AllById.TryGetValue(transaction.AssociatedUser, out var user)
                ? user.Name
                : transaction.AssociatedUserName;
            LocationLabel.Text = transaction.Location?.Name ?? transaction.LocationName;
            PartyLabel.Text = transaction.Party?.Name ?? string.Empty;
            NoteTextBox.Text = transaction.Note;

            // A purchase is priced at cost and every other transaction at the selling price, as on
            // its printed slip.
            var atCost = transaction is Purchase;
            foreach (var line in transaction.CartItems)
            {
                ItemsDGV.Rows.Add(line.Item.Name,
                                  line.Item.UnitOfSale,
                                  line.Item.ExpiryDate.ToString("MM/yyyy"),
                                  line.Quantity.ToString(),
                                  (atCost ? line.UnitCost : line.UnitPrice).ToString("N2"),
                                  (atCost ? line.TotalCost : line.LineTotal).ToString("N2"));
            }

            DiscountLabel.Text = transaction.Discount.ToString("N2");
            OtherChargesLabel.Text = transaction.OtherCharges.ToString("N2");
            TotalLabel.Text = transaction.TotalAmount.ToString("N2");

            // Only invoices, purchases and refunds are paid against, so only they show a paid
            // amount.
            if (transaction is IPayableTransaction payable)
            {
                PaidLabel.Text = payable.AmountPaid.ToString("N2");
            }
            else
            {
                PaidCaptionLabel.Visible = false;
                PaidLabel.Visible = false;
            }
        }

        private void BTNClose_Click(object sender, EventArgs e)
        {
            ParentForm?.Close();
        }
    }
}

using System;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions;

namespace MelveRo.Controls
{
    /// <summary>
    /// Creates a copayer, or edits the one it is given.
    /// </summary>
    public partial class NewCopayerControl : UserControl
    {
        /// <summary>
        /// The copayer the fields are saved into; null until a new copayer has been saved. For an
        /// edit the page passes a shallow copy, so a failed or cancelled edit never reaches the
        /// copayer its list shows.
        /// </summary>
        private Copayer? copayer;

        /// <summary>
        /// The copayer an edited copy was taken from. It takes the edits only once the server has
        /// accepted them.
        /// </summary>
        public Copayer? CopayerCopy { get; set; }

        public NewCopayerControl(Copayer? copayer)
        {
            InitializeComponent();
            this.copayer = copayer;

            // A null copayer leaves the fields blank for a new one.
            if (copayer is not null)
            {
                TBXName.Text = copayer.Name;
                TBXContact.Text = copayer.Contact;
                TBXPhone.Text = copayer.Phone;
                TBXEmail.Text = copayer.Email;
                TBXAddress.Text = copayer.Address;
                NUDOpeningBalance.Value = copayer.OpeningBalance;
                CHKIsinactive.Checked = copayer.IsInactive;
            }
        }

        /// <summary>
        /// Only success closes the host form. Failure or an exception keeps it open for another
        /// try.
        /// </summary>
        private async void BTNSave_Click(object sender, EventArgs e)
        {
            var repository = new CopayerApiRepository(ApiClientProvider.HttpClient);
            try
            {
                FensatixResponse result;
                if (copayer is null)
                {
                    // A new copayer owes nothing but its opening balance.
                    var newCopayer = new Copayer(TBXName.Text, NUDOpeningBalance.Value, ActivitySession.CurrentSession.HostUser.ID)
                    {
                        Contact = TBXContact.Text,
                        Phone = TBXPhone.Text,
                        Email = TBXEmail.Text,
                        Address = TBXAddress.Text,
                        OpeningBalance = NUDOpeningBalance.Value,
                        IsInactive = CHKIsinactive.Checked
                    };

                    result = await repository.SaveAsync(newCopayer);
                    if (result.Status)
                    {
                        copayer = newCopayer;
                    }
                }
                else
                {
                    // A changed opening balance moves the current balance by the same amount.
                    copayer.CurrentBalance += NUDOpeningBalance.Value - copayer.OpeningBalance;
                    copayer.OpeningBalance = NUDOpeningBalance.Value;
                    copayer.Name = TBXName.Text;
                    copayer.Contact = TBXContact.Text;
                    copayer.Phone = TBXPhone.Text;
                    copayer.Email = TBXEmail.Text;
                    copayer.Address = TBXAddress.Text;
                    copayer.IsInactive = CHKIsinactive.Checked;

                    result = await repository.UpdateAsync(copayer);
                    if (result.Status && CopayerCopy is not null)
                    {
                        CopayerCopy.Name = copayer.Name;
                        CopayerCopy.Contact = copayer.Contact;
                        CopayerCopy.Phone = copayer.Phone;
                        CopayerCopy.Email = copayer.Email;
                        CopayerCopy.Address = copayer.Address;
                        CopayerCopy.OpeningBalance = copayer.OpeningBalance;
                        CopayerCopy.CurrentBalance = copayer.CurrentBalance;
                        CopayerCopy.IsInactive = copayer.IsInactive;
                    }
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

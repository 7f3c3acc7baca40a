/*
 * Records a payment to a supplier, either against a given purchase or standalone. The constructor
 * fills the account and supplier lists from the repositories, then assigns the Purchase property,
 * whose setter fills the total and invoice fields and sets the background. Save picks one of four
 * paths: a standalone payment that prints on success, a credit transaction, a full-balance
 * payment, or a payment of the typed amount. The control must be hosted on a form, since Load,
 * Cancel and the save paths all go through ParentForm.
 */
using System;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.DTO;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.ApiDataAccess.Transactions;
using MelveRo.NonUI_Classes;
using Fensatix.ApiDataAccess;

namespace MelveRo.Controls
{
    public partial class NewSupplierPaymentControl : UserControl
    {
        /// <summary>
        /// With no purchase the user picks the supplier; with one, the list stays disabled (as the
        /// designer leaves it) and is preselected to the purchase's supplier.
        /// </summary>
        public NewSupplierPaymentControl(Purchase? purchase = null)
        {
            InitializeComponent();
            AccountComboBox.DataSource = CashAccountApiRepository.All;

            // Name is the value member, so SelectedValue can be set by a name, as the next line
            // does for the default cash account.
            AccountComboBox.ValueMember = nameof(NamedBusinessObject.Name);
            AccountComboBox.SelectedValue = CashAccountApiRepository.Default.Name;

            SuppliersComboBox.DataSource = SupplierApiRepository.All;

            SuppliersComboBox.ValueMember = nameof(NamedBusinessObject.Name);

            if (purchase is null)
            {
                SuppliersComboBox.Enabled = true;
            }
            else
            {
                SuppliersComboBox.SelectedValue = purchase.Supplier.Name;
            }

            // Assigning through the property rather than the field lets the setter fill or clear
            // the total and invoice text, and set the background, in both cases.
            Purchase = purchase;
        }

        private Purchase purchase;

        public Purchase Purchase
        {
            get { return purchase; }
            set
            {
                // A non-null purchase shows its balance with two decimals, so 1234.5 appears as
                // "1,234.50" under a culture that groups with commas; null clears both fields.
                if (value is not null)
                {
                    purchase = value;
                    TotalTextBox.Text = purchase.Balance.ToString("N2");
                    SaleIDComboBox.Text = purchase.ID.ToString();
                    this.BackColor = System.Drawing.Color.MidnightBlue;
                }
                else
                {
                    purchase = null;
                    TotalTextBox.Text = string.Empty;
                    SaleIDComboBox.Text = string.Empty;
                    this.BackColor = System.Drawing.Color.FromArgb(0, 64, 64);
                }
            }
        }

        private async void BTNSave_Click(object sender, EventArgs e)
        {
            // Save stays off while the payment is on its way, so a second press cannot send it again.
            BTNSave.Enabled = false;
            try
            {
                // A standalone payment needs an amount that parses and is above zero, so "0", "-5"
                // and blank text all end in the Invalid Amount message.
                if (Purchase is null) // When Paying A Supplier Without a Purchase (Without SupplierAccount) -> (SupplierPayment)
                {
                    if (decimal.TryParse(this.AmountTextBox.Text, out decimal amount) && amount > 0)
                    {

                        SupplierPayment supplierPayment =
                            new SupplierPayment(ActivitySession.CurrentSession.HostUser.ID,
                                                (Supplier)SuppliersComboBox.SelectedItem,
                                                (CashAccount)AccountComboBox.SelectedItem,
                                                ActivitySession.CurrentSession.Location,
                                                null,
                                                amount,
                                                "Original")
                                                { Explanation = ExplanationTextBox.Text };

                        try

                        {

                            FensatixResponse response = await CashHandlingSession.AddTransactionAsync(ActivitySession.CurrentSession, supplierPayment);
                            _ = MessageBox.Show(response.Response, "Galrirex Says: ");

                            // Printing and closing happen only on a success status; on failure the
                            // server's message is shown and the form stays open for another try.
                            if (response.Status)
                            {

                                Print(supplierPayment);
                                this.ParentForm.Close();

                            }
                        }

                        catch (Exception exception)
                        {

                            _ = MessageBox.Show(exception.Message + ": Failed", "Galrirex Says: ");

                        }

                    }
                    else
                    {
                        _ = MessageBox.Show("Invalid Amount!", "Galrirex Says:");
                    }
                }
                else if (CreditCheckBox.Checked) // When Buying On Credit
                {
                    // Credit is checked before the amount box is read, so any typed amount is
                    // ignored on this path.
                    try
                    {

                        FensatixResponse response = await CashHandlingSession.AddCreditTransactionAsync(ActivitySession.CurrentSession, Purchase);
                        _ = MessageBox.Show(response.Response, "Galrirex Says: ");

                        if (response.Status)
                        {

                            this.ParentForm.Close();

                        }
                    }

                    catch (Exception exception)
                    {

                        _ = MessageBox.Show(exception.Message + ": Failed", "Galrirex Says: ");

                    }
                }
                else if (string.IsNullOrWhiteSpace(this.AmountTextBox.Text)) // When Paying the Whole Amount
                {
                    // Blank amount text means the whole balance is paid; the form closes after the
                    // message whatever the response status.
                    try
                    {

                        var response = await PaymentRouter.PayAsync((Purchase)Purchase, Purchase.Balance, (Supplier)SuppliersComboBox.SelectedItem, (CashAccount)AccountComboBox.SelectedItem, ExplanationTextBox.Text);
                        MessageBox.Show(response.Response, "Galrirex Says:");
                        this.ParentForm.Close();
                    }

                    catch (Exception exception)
                    {

                        _ = MessageBox.Show(exception.Message, "Galrirex Says:");

                    }
                }
                else if (decimal.TryParse(this.AmountTextBox.Text, out decimal tamount)) // When Paying with a specific Amount
                {
                    try
                    {
                        // An empty string is passed here instead of the explanation box text.
                        var response = await PaymentRouter.PayAsync(Purchase, tamount, (Supplier)SuppliersComboBox.SelectedItem, (CashAccount)AccountComboBox.SelectedItem, "");
                        _ = MessageBox.Show(response.Response, "Galrirex Says: ");

                    }

                    catch (Exception exception)
                    {

                        _ = MessageBox.Show(exception.Message, "Galrirex");

                    }
                    // This close is outside the try, so the form closes even when the payment call
                    // throws.
                    this.ParentForm.Close();
                }
                else
                {
                    // Reached when the amount text is neither blank nor a number.
                    _ = MessageBox.Show("Invalid Amount!", "Galrirex Says:");
                }

            }
            finally
            {
                // Re-enables Save on every path, including after an exception or after the form
                // was closed.
                BTNSave.Enabled = true;
            }
        }

        private void BTNCancel_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();

        }

        private void NewSupplierPaymentControl_Load(object sender, EventArgs e)
        {
            // Makes Enter press Save; this needs ParentForm to be set by the time Load fires.
            this.ParentForm.AcceptButton = BTNSave;
        }


        /// <summary>
        /// "Do not Print" skips printing, "Print 1" and "Print 2" pass 1 and 2, and any other
        /// setting value passes 0; the result is discarded.
        /// </summary>
        private static void Print(SupplierPayment payment)
        {
            MonetaryTransactionPrintHelper printHelper = new MonetaryTransactionPrintHelper(payment);
            if (FensatixSettings.Default.CashRegisterPrintOption != "Do not Print")
            {
                _ = FensatixSettings.Default.CashRegisterPrintOption == "Print 1" ? printHelper.Print(1) : FensatixSettings.Default.CashRegisterPrintOption == "Print 2" ? printHelper.Print(2) : printHelper.Print(0);

            }
        }
    }
}

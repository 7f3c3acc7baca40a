/*
 * Takes a payment from the cash register, either as a standalone receipt for a chosen client or
 * against a sale passed in. The Sale setter copies the sale's balance and ID into the fields and
 * recolours the control to show which mode it is in. The constructor binds the cash account and
 * client lists before assigning the sale. The Save handler picks one of four paths: standalone
 * receipt, part-paid part-credit, credit only, or payment through PaymentRouter. Most paths print
 * according to the register print setting and close the parent form only when the response reports
 * success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.ApiDataAccess.Transactions;
using MelveRo.NonUI_Classes;

namespace MelveRo.Controls
{
    public partial class NewReceiptControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Backing field for Sale, assigned only by the Sale setter; the save handler also changes
        /// its Status directly.
        /// </summary>
        private Fensatix.Core.Sale sale;

        public Fensatix.Core.Sale Sale
        {
            get { return sale; }
            // A non-null sale shows its balance with "N2" (1234.5 becomes "1,234.50" with comma
            // grouping) and turns the control MidnightBlue. Null clears both fields and restores
            // the teal (0, 64, 64) that the designer sets.
            set
            {
                if (value is not null)
                {
                    sale = value;
                    this.SaleTotalTextBox.Text = sale.Balance.ToString("N2");
                    this.SaleIDComboBox.Text = sale.ID.ToString();
                    this.BackColor = Color.MidnightBlue;
                }
                else
                {
                    this.sale = null;
                    this.SaleTotalTextBox.Text = string.Empty;
                    this.SaleIDComboBox.Text = string.Empty;
                    this.BackColor = Color.FromArgb(0, 64, 64);
                }
            }
        }

        /// <summary>
        /// The sale is optional. The Sale property is assigned last, after InitializeComponent,
        /// because its setter writes to controls that must already exist.
        /// </summary>
        public NewReceiptControl(Sale sale = null)
        {
            InitializeComponent();
            this.AccountComboBox.DataSource = CashAccountApiRepository.All;
            this.AccountComboBox.ValueMember = "Name";
            // ValueMember is "Name", so the default cash account is preselected by matching its
            // Name.
            this.AccountComboBox.SelectedValue = CashAccountApiRepository.Default.Name;
            CustomersComboBox.DataSource = ClientApiRepository.All;
            this.CustomersComboBox.ValueMember = "Name";

            // The designer creates the client box disabled. It is enabled only when there is no
            // sale, so a client can be picked for a standalone receipt.
            if (sale is null)
            {
                CustomersComboBox.Enabled = true;
            }
            else
            {
                // With a sale, the client box shows that sale's customer and stays disabled.
                CustomersComboBox.SelectedValue = sale.Customer.Name;
            }

            this.Sale = sale;
        }

        /// <summary>
        /// The finally block turns Save back on at every exit, including the early returns and any
        /// exception not caught inside.
        /// </summary>
        private async void BTNSave_Click(object sender, System.EventArgs e)
        {
            // Save stays off while the payment is on its way, so a second press cannot send it again.
            BTNSave.Enabled = false;
            try
            {
                if (this.Sale == null)
                {
                    // The amount must parse and be above zero, so "0", "-5" or "abc" all end in
                    // "Invalid Amount!".
                    if (Decimal.TryParse(this.AmountTextBox.Text, out var amount) == true && amount > 0)
                    {
                        // A standalone receipt passes null for the sale and takes the client and
                        // cash account from the selected combo items.
                        Receipt rc = new(ActivitySession.CurrentSession.HostUser.ID, (Client)this.CustomersComboBox.SelectedItem, (CashAccount)this.AccountComboBox.SelectedItem, ActivitySession.CurrentSession.Location, null, amount)
                        {
                            Explanation = this.ExplanationTextBox.Text,
                        };

                        try
                        {
                            var res = await CashHandlingSession.AddTransactionAsync(ActivitySession.CurrentSession , rc);
                            MessageBox.Show(res.Response, "Galrirex Says: ");
                            if (res.Status)
                            {
                                // This path prints the receipt through the Receipt overload, not
                                // the sale.
                                Print(rc);
                                this.ParentForm.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
                        }

                        return;
                    }
                    else
                    {
                        MessageBox.Show("Invalid Amount!", "Galrirex Says:");
                    }
                }
                else
                {
                    // When Credit is checked, the amount decides the route: a valid positive
                    // amount goes to part-paid part-credit, anything else goes to credit only.
                    if (this.CreditCheckBox.Checked)
                    {
                        if (Decimal.TryParse(this.AmountTextBox.Text, out var amount) == true && amount > 0)
                        {
                            Receipt rc = new(ActivitySession.CurrentSession.HostUser.ID, this.Sale.Customer, (CashAccount)this.AccountComboBox.SelectedItem, ActivitySession.CurrentSession.Location, (ISale)this.Sale, amount)
                            {
                                Explanation = this.ExplanationTextBox.Text
                            };

                            // The status is set on the sale object before the call, so it stays
                            // PartPaid even if the call fails or throws.
                            sale.Status = InvoiceStatus.PartPaid;

                            try
                            {
                                var res = await CashHandlingSession.AddPartPaidPartCreditTransactionAsync(ActivitySession.CurrentSession, this.Sale, rc);
                                MessageBox.Show(res.Response, "Galrirex Says: ");
                                if (res.Status)
                                {
                                    Print(this.Sale);
                                    this.ParentForm.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
                            }
                        }
                        else
                        {
                            // No valid positive amount means the whole sale goes on credit. No
                            // receipt is built, and the account and explanation are not used.
                            try
                            {
                                var res = await CashHandlingSession.AddCreditTransactionAsync(ActivitySession.CurrentSession, this.Sale);
                                MessageBox.Show(res.Response, "Galrirex Says: ");
                                if (res.Status)
                                {
                                    Print(this.Sale);
                                    this.ParentForm.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + ": Failed", "Galrirex Says: ");
                            }

                        }

                        // Returning here keeps the credit cases away from the payment branch
                        // below.
                        return;
                    }

                    // A blank or whitespace amount means paying the full balance. The status is
                    // set to Closed before the call, so it remains Closed on failure too.
                    if (string.IsNullOrWhiteSpace(this.AmountTextBox.Text))
                    {
                        this.Sale.Status = InvoiceStatus.Closed;


                        try
                        {
                            var res = await PaymentRouter.PayAsync(this.Sale, this.Sale.Balance, (CashAccount)this.AccountComboBox.SelectedItem, this.ExplanationTextBox.Text);
                            System.Windows.Forms.MessageBox.Show(res.Response, "Galrirex Says: ");
                            if (res.Status)
                            {
                                Print(this.Sale);
                                this.ParentForm.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Galrirex Says:");
                        }

                        return;
                    }
                    else
                    {
                        // Here any parsed amount, including zero or a negative value, goes to
                        // PaymentRouter. The form closes after the message whether the call
                        // succeeded, failed or threw, and nothing is printed.
                        if (Decimal.TryParse(this.AmountTextBox.Text, out var amount) == true)
                        {
                            try
                            {
                                MessageBox.Show((await PaymentRouter.PayAsync(Sale, amount, (CashAccount)this.AccountComboBox.SelectedItem, this.ExplanationTextBox.Text)).Response
                                    , "Galrirex Says: ");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Galrirex Says:");
                            }

                            this.ParentForm.Close();
                        }
                        else
                        {
                            MessageBox.Show("Invalid Amount!", "Galrirex Says:");
                        }
                    }
                }
            }
            finally
            {
                BTNSave.Enabled = true;
            }
        }

        /// <summary>
        /// Closing the parent form discards the control without saving anything.
        /// </summary>
        private void BTNCancel_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        /// <summary>
        /// ParentForm is only available once the control is hosted, so Enter is bound to Save here
        /// rather than in the constructor.
        /// </summary>
        private void NewReceiptControl_Load(object sender, EventArgs e)
        {
            this.ParentForm.AcceptButton = BTNSave;
        }

        /// <summary>
        /// The print setting chooses the copies: "Do not Print" prints nothing, "Print 1" passes 1,
        /// "Print 2" passes 2, and any other value passes 0 to the helper.
        /// </summary>
        private static void Print(Sale sale)
        {
            InventoryTransactionPrintHelper printTransaction = new InventoryTransactionPrintHelper(sale, false);
            if (FensatixSettings.Default.CashRegisterPrintOption != "Do not Print")
            {
                if (FensatixSettings.Default.CashRegisterPrintOption == "Print 1")
                {
                    printTransaction.Print(1);
                }
                else
                {
                    if (FensatixSettings.Default.CashRegisterPrintOption == "Print 2")
                    {
                        printTransaction.Print(2);
                    }
                    else
                    {
                        printTransaction.Print(0);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same setting-to-argument mapping as the Sale overload, but for a receipt
        /// printed through MonetaryTransactionPrintHelper.
        /// </summary>
        private static void Print(Receipt receipt)
        {
            MonetaryTransactionPrintHelper printHelper = new MonetaryTransactionPrintHelper(receipt);
            if (FensatixSettings.Default.CashRegisterPrintOption != "Do not Print")
            {
                if (FensatixSettings.Default.CashRegisterPrintOption == "Print 1")
                {
                    printHelper.Print(1);
                }
                else
                {
                    if (FensatixSettings.Default.CashRegisterPrintOption == "Print 2")
                    {
                        printHelper.Print(2);
                    }
                    else
                    {
                        printHelper.Print(0);
                    }
                }
            }
        }
    }
}

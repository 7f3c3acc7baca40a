/*
 * Cashier page showing the current session's pending queue and transaction history side by side,
 * next to a panel of cash and bank totals, with entry points for receipt, refund, supplier
 * payment, expense and transfer dialogs. The constructor binds both grids to collections on
 * ActivitySession.CurrentSession. The totals come from the ActivitySummary in the summary field:
 * ReloadDataAsync rebuilds it after refreshing clients, cash accounts and the cashier queue
 * through the API, and Update_UI writes it into the labels. A document number typed into TextBox1
 * and confirmed with Button3, which is also the parent form's accept button, is parsed into a type
 * code and ID that pick the dialog to open. Grid context menus view or reprint items, or pay
 * queued items in full against the default cash account.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using Fensatix.Core;
using MelveRo.Controls;
using MelveRo.NonUI_Classes;

namespace MelveRo.Pages
{
    public partial class PaymentPage : IFensatixPage
    {
        /// <summary>
        /// Caption shared by the page's message boxes, so every prompt from this page carries the
        /// same title.
        /// </summary>
        private const string MessageCaption = "Till Assistant Says:";

        /// <summary>
        /// Source of every figure in the totals panel. ReloadDataAsync replaces it, and Update_UI
        /// only reads it, so new transactions change the labels only as far as this object reflects
        /// them.
        /// </summary>
        private ActivitySummary summary;

        public PaymentPage()
        {
            // The designer controls must exist before the grids and combo box below are
            // configured.
            InitializeComponent();
            // With auto-generation off, only the designer columns appear, matched by
            // DataPropertyName: TypeName, ID, Party, and TotalAmount for history or Balance for
            // the queue.
            HistoryDGV.AutoGenerateColumns = false;
            QueueDGV.AutoGenerateColumns = false;
            // Both grids bind to the session's live collections, so rows track whatever the
            // session adds or removes without a reload.
            QueueDGV.DataSource = ActivitySession.CurrentSession.Queue;
            HistoryDGV.DataSource = ActivitySession.CurrentSession.TransactionHistory;
            // Each transaction added to the session repaints the totals from the current summary.
            ActivitySession.CurrentSession.TransactionAdded += CurrentSession_TransactionAdded;
            // Index 0 is the "Session" basis, which ReloadDataAsync uses to choose how the summary
            // is rebuilt.
            SummaryBasisToolStripComboBox.SelectedIndex = 0;
            // Initial summary covering midnight today up to now, built over the session's history
            // so the panel has numbers before the first reload.
            summary = new ActivitySummary(DateTime.Today, DateTime.Now, ActivitySession.CurrentSession.TransactionHistory);
        }

        private void CurrentSession_TransactionAdded(object sender, BusinessTransaction e)
        {
            // Only re-renders labels from the existing summary; it does not refetch or rebuild the
            // summary.
            Update_UI();
        }

        public override async Task ReloadDataAsync()
        {
            // Reentry guard: a reload already running makes further calls return at once instead
            // of overlapping API refreshes.
            if (IsBusy) return;

            // Button3 stays disabled for the whole reload, so a document lookup cannot start
            // against half-refreshed data.
            Button3.Enabled = false;
            IsBusy = true;

            // The outer finally clears IsBusy even if the inner catch itself throws. A normal
            // failure is caught inside, so Button3 is still re-enabled afterwards.
            try
            {
                try
                {
                    // Clients, cash accounts and the cashier queue refresh in sequence, each
                    // awaited before the next starts.
                    await new ClientApiRepository(ApiClientProvider.HttpClient).RefreshAsync();
                    await new CashAccountApiRepository(ApiClientProvider.HttpClient).RefreshAsync();
                    await CashHandlingSessionApiRepository.RefreshCashierQueue(ActivitySession.CurrentSession, ApiClientProvider.HttpClient);

                    // Session basis restores every session transaction into the history the grid
                    // shows, then summarises that history from midnight to now.
                    if (SummaryBasisToolStripComboBox.SelectedIndex == 0)
                    {
                        await CashHandlingSessionApiRepository.RestoreAllTransactionsAsync(ActivitySession.CurrentSession, ApiClientProvider.HttpClient);
                        summary = new ActivitySummary(DateTime.Today, DateTime.Now, ActivitySession.CurrentSession.TransactionHistory);
                    }
                    else if (SummaryBasisToolStripComboBox.SelectedIndex == 1)
                    {
                        // Day basis passes no history and lets the summary API load the day's
                        // transactions into the summary itself; the history grid is not refreshed
                        // on this path.
                        summary = new ActivitySummary(DateTime.Today, DateTime.Now, null);
                        await ActivitySummaryApiRepository.RestoreTransactionsAsync(summary);
                    }

                    // Reached only when every refresh succeeded. After a failure the labels keep
                    // their previous values.
                    Update_UI();
                }
                catch (Exception ex)
                {
                    // Any refresh failure ends the reload with a message; none of the later steps
                    // run.
                    MessageBox.Show(ex.Message, MessageCaption);
                }
            }
            finally
            {
                IsBusy = false;
            }

            Button3.Enabled = true;
        }

        private void Update_UI()
        {
            QueueDGV.AutoGenerateColumns = false;
            // "N2" gives two decimals with group separators in the current culture, e.g. 1234.5
            // becomes "1,234.50" under en-US.
            CashBalanceLabel.Text = summary.CashAtHandBalance.ToString("N2");
            BankBalanceLabel.Text = summary.CashAtBankBalance.ToString("N2");
            CashReceiptsLabel.Text = summary.TotalCashReceipts.ToString("N2");
            BankReceiptsLabel.Text = summary.TotalBankReceipts.ToString("N2");
            CashPaymentsLabel.Text = summary.TotalCashPayments.ToString("N2");
            BankPaymentsLabel.Text = summary.TotalBankPayments.ToString("N2");
            CashTransferLabel.Text = summary.TotalCashTransfer.ToString("N2");
            BankTransferLabel.Text = summary.TotalBankTransfer.ToString("N2");
            CreditsLabel.Text = summary.TotalCredits.ToString("N2");
            CashExpensesLabel.Text = summary.CashExpenses.ToString("N2");
            BankExpensesLabel.Text = summary.BankExpenses.ToString("N2");
            DiscountsLabel.Text = summary.TotalDiscounts.ToString("N2");
        }

        public override event PropertyChangedEventHandler PropertyChanged;

        protected override bool SetProperty<T>(T value, ref T storage, string propertyName)
        {
            // object.Equals also handles null on either side. An unchanged value returns false and
            // raises no PropertyChanged.
            if (Equals(storage, value)) return false;
            storage = value;
            NotifyPropertyChanged(propertyName);
            return true;
        }

        protected override void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Raised only when a handler is attached; CallerMemberName supplies the calling
            // property's name when none is passed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Triggered by the button or by Enter, since Load makes it the parent form's accept
        /// button.
        /// </summary>
        private async void Button3_Click(object sender, EventArgs e)
        {
            // A blank or whitespace entry opens a receipt dialog with no sale attached and stops
            // there.
            if (string.IsNullOrWhiteSpace(TextBox1.Text))
            {
                var emptyReceiptControl = new NewReceiptControl(null) { Dock = DockStyle.Fill };
                var emptyReceiptForm = new Form
                {
                    Height = emptyReceiptControl.Height + 25,
                    Width = emptyReceiptControl.Width,
                    Text = "New Receipt",
                    StartPosition = FormStartPosition.CenterScreen,
                    TopMost = true
                };
                emptyReceiptForm.Controls.Add(emptyReceiptControl);
                // Modal, so the page is blocked until this receipt dialog closes.
                emptyReceiptForm.ShowDialog();
                return;
            }

            var documentNumber = TextBox1.Text;
            // Entries without the case-insensitive "FENSATIX" prefix are ignored silently, and the
            // text is left in the box.
            if (!documentNumber.ToUpper().StartsWith("FENSATIX")) return;

            try
            {
                var parts = documentNumber.Split('-');
                // A document number is split on hyphens: the third part is the type code and the
                // fourth must parse as an integer ID. For example, "FENSATIX-A-INV-42" opens invoice
                // 42. Fewer than four parts or a non-numeric ID throws, and the catch below
                // reports it as a retrieval failure.
                var id = int.Parse(parts[3]);

                if (parts[2].ToUpper() == "INV")
                {
                    // A sale that is missing or no longer pending is reported as processed and the
                    // box is cleared.
                    var sale = await new SaleApiRepository(ApiClientProvider.HttpClient).RetrieveAsync(id);
                    if (sale == null || !sale.IsPending)
                    {
                        MessageBox.Show("Transaction Has Been Processed!", MessageCaption);
                        TextBox1.ResetText();
                        return;
                    }

                    var receiptControl = new NewReceiptControl(sale) { Dock = DockStyle.Fill };
                    var receiptForm = new Form
                    {
                        Height = receiptControl.Height + 25,
                        Width = receiptControl.Width,
                        Text = "New Receipt",
                        StartPosition = FormStartPosition.CenterScreen,
                        TopMost = true
                    };
                    // The dialog closes itself once the receipt control removes itself from it.
                    receiptForm.ControlRemoved += (_, _) => receiptForm.Close();
                    receiptForm.Controls.Add(receiptControl);
                    // Modal: the box is cleared only after the receipt dialog closes.
                    receiptForm.ShowDialog();
                    TextBox1.ResetText();
                }
                else if (parts[2].ToUpper() == "RTI")
                {
                    var returnsIn = await new ReturnsInApiRepository(ApiClientProvider.HttpClient).RetrieveAsync(id);
                    // Pending and Processed refunds are both rejected with a message and a cleared
                    // box. Any other status on a found refund goes on to open the dialog.
                    if (returnsIn != null && returnsIn.Status == RefundStatus.Pending)
                    {
                        MessageBox.Show("Refund has not been Approved!", MessageCaption);
                        TextBox1.ResetText();
                        return;
                    }

                    if (returnsIn != null && returnsIn.Status == RefundStatus.Processed)
                    {
                        MessageBox.Show("Refund has been Processed Already!", MessageCaption);
                        TextBox1.ResetText();
                        return;
                    }

                    // An ID with no matching refund ends here without a message, and the text
                    // stays in the box.
                    if (returnsIn == null) return;

                    var refundControl = new NewRefundControl(returnsIn) { Dock = DockStyle.Fill };
                    var refundForm = new Form
                    {
                        Height = refundControl.Height + 25,
                        Width = refundControl.Width,
                        Text = "New Refund",
                        StartPosition = FormStartPosition.CenterScreen,
                        TopMost = true
                    };
                    refundForm.Controls.Add(refundControl);
                    // Non-modal, unlike the invoice path, so the box is cleared right away while
                    // the refund dialog stays open.
                    refundForm.Show();
                    TextBox1.ResetText();
                }
                else if (parts[2].Equals("PUR", StringComparison.OrdinalIgnoreCase))
                {
                    var purchase = await new PurchaseApiRepository(ApiClientProvider.HttpClient).RetrieveAsync(id);
                    // If the retrieve returns null, reading IsPending throws and the catch below
                    // reports it as a retrieval failure.
                    if (!purchase.IsPending)
                    {
                        MessageBox.Show("Transaction has been Processed!", MessageCaption);
                        TextBox1.ResetText();
                        return;
                    }

                    var supplierPaymentControl = new NewSupplierPaymentControl(purchase) { Dock = DockStyle.Fill };
                    var supplierPaymentForm = new Form
                    {
                        Height = supplierPaymentControl.Height + 25,
                        Width = supplierPaymentControl.Width,
                        Text = "New Supplier Payment",
                        StartPosition = FormStartPosition.CenterScreen,
                        TopMost = true
                    };
                    supplierPaymentForm.Controls.Add(supplierPaymentControl);
                    // Also non-modal; the box is cleared while the supplier payment dialog remains
                    // open.
                    supplierPaymentForm.Show();
                    TextBox1.ResetText();
                }
                else
                {
                    // Any type code other than INV, RTI or PUR ends here, and the box keeps its
                    // text.
                    Interaction.MsgBox("Only Invoices and Refunds are allowed here!", MsgBoxStyle.ApplicationModal);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to Retrieve: " + ex.Message, MessageCaption);
            }
        }

        private void PaymentMenuItem1_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used, even when several are selected.
            if (QueueDGV.SelectedRows.Count == 0) return;

            // Type tests run in order Sale, ReturnsIn, Purchase, and the first match opens its
            // dialog and returns; any other bound item does nothing.
            if (QueueDGV.SelectedRows[0].DataBoundItem is Sale sale)
            {
                var receiptControl = new NewReceiptControl((Sale)sale.DeepCopy()) { Dock = DockStyle.Fill };
                var form = new Form
                {
                    Height = receiptControl.Height + 25,
                    Width = receiptControl.Width,
                    Text = "New Receipt"
                };
                form.ControlRemoved += (_, _) => form.Close();
                form.Controls.Add(receiptControl);
                form.ShowDialog();
                return;
            }

            if (QueueDGV.SelectedRows[0].DataBoundItem is ReturnsIn returnsIn)
            {
                var refundControl = new NewRefundControl(returnsIn.DeepCopy()) { Dock = DockStyle.Fill };
                var form = new Form
                {
                    Height = refundControl.Height + 25,
                    Width = refundControl.Width,
                    Text = "New Refund"
                };
                form.ControlRemoved += (_, _) => form.Close();
                form.Controls.Add(refundControl);
                form.ShowDialog();
                return;
            }

            if (QueueDGV.SelectedRows[0].DataBoundItem is Purchase purchase)
            {
                var supplierPaymentControl = new NewSupplierPaymentControl(purchase.DeepCopy()) { Dock = DockStyle.Fill };
                var form = new Form
                {
                    Height = supplierPaymentControl.Height + 25,
                    Width = supplierPaymentControl.Width,
                    Text = "New Supplier Payment"
                };
                form.ControlRemoved += (_, _) => form.Close();
                form.Controls.Add(supplierPaymentControl);
                form.ShowDialog();
            }
        }

        private void PaymentToolStripButton_Click(object sender, EventArgs e)
        {
            // Opens a standalone expense dialog with no queue item involved.
            var expenseControl = new NewExpenseControl { Dock = DockStyle.Fill };
            var form = new Form
            {
                Height = expenseControl.Height + 25,
                Width = expenseControl.Width,
                Text = "New Expense"
            };
            form.ControlRemoved += (_, _) => form.Close();
            form.Controls.Add(expenseControl);
            form.ShowDialog();
        }

        private void TransferToolStripButton_Click(object sender, EventArgs e)
        {
            // Opens a standalone cash transfer dialog.
            var cashTransferControl = new NewCashTransferControl { Dock = DockStyle.Fill };
            var form = new Form
            {
                Height = cashTransferControl.Height + 25,
                Width = cashTransferControl.Width,
                Text = "New Cash Transfer"
            };
            form.ControlRemoved += (_, _) => form.Close();
            form.Controls.Add(cashTransferControl);
            form.ShowDialog();
        }

        private void ViewMenuItem_Click(object sender, EventArgs e)
        {
            // Only the first selected queue row is viewed, and only when it is an
            // InventoryTransaction; other items do nothing.
            if (QueueDGV.SelectedRows.Count == 0) return;

            if (QueueDGV.SelectedRows[0].DataBoundItem is InventoryTransaction transaction)
            {
                var transactionView = new InventoryTransactionView(transaction) { Dock = DockStyle.Fill };
                var form = new Form
                {
                    Height = transactionView.Height + 25,
                    Width = transactionView.Width,
                    Text = "New Refund"
                };
                form.ControlRemoved += (_, _) => form.Close();
                form.Controls.Add(transactionView);
                form.ShowDialog();
            }
        }

        private void ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Views the first selected history row. Monetary transactions are tested first, then
            // inventory ones.
            if (HistoryDGV.SelectedRows.Count == 0) return;

            if (HistoryDGV.SelectedRows[0].DataBoundItem is MonetaryTransaction monetaryTransaction)
            {
                var monetaryView = new MonetaryTransactionView(monetaryTransaction) { Dock = DockStyle.Fill };
                var form = new Form
                {
                    Height = monetaryView.Height + 25,
                    Width = monetaryView.Width,
                    StartPosition = FormStartPosition.CenterScreen
                };
                // The monetary view's form closes when its control removes itself.
                form.ControlRemoved += (_, _) => form.Close();
                form.Controls.Add(monetaryView);
                form.ShowDialog();
                return;
            }

            if (HistoryDGV.SelectedRows[0].DataBoundItem is InventoryTransaction inventoryTransaction)
            {
                var inventoryView = new InventoryTransactionView(inventoryTransaction) { Dock = DockStyle.Fill };
                var form = new Form
                {
                    Height = inventoryView.Height + 25,
                    Width = inventoryView.Width,
                    StartPosition = FormStartPosition.CenterScreen
                };
                // This form has no ControlRemoved hook, so it closes only through the window
                // itself.
                form.Controls.Add(inventoryView);
                form.ShowDialog();
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Reprints the first selected history row with the print helper matching its type.
            // Rows of any other type print nothing.
            if (HistoryDGV.SelectedRows.Count == 0) return;

            if (HistoryDGV.SelectedRows[0].DataBoundItem is MonetaryTransaction monetaryTransaction)
            {
                var monetaryPrintHelper = new MonetaryTransactionPrintHelper(monetaryTransaction);
                monetaryPrintHelper.Print(0);
                return;
            }

            if (HistoryDGV.SelectedRows[0].DataBoundItem is InventoryTransaction inventoryTransaction)
            {
                var inventoryPrintHelper = new InventoryTransactionPrintHelper(inventoryTransaction, false);
                inventoryPrintHelper.Print(0);
            }
        }

        private async void MarkPaidMenuItem1_Click(object sender, EventArgs e)
        {
            // Tallies for the closing summary, e.g. three selected rows with one failed payment
            // show "2 Succeeded, 1 Failed!".
            int succeeded = 0;
            int failed = 0;

            // Each selected row is paid its full Balance into the default cash account. Calls are
            // awaited one at a time, and a failure is counted without stopping the rest. Rows that
            // are not a Sale, ReturnsIn or Purchase are skipped and counted in neither total.
            // The bound items are taken first: a payment that closes an invoice removes its row.
            foreach (var item in QueueDGV.SelectedRows.Cast<DataGridViewRow>().Select(row => row.DataBoundItem).ToList())
            {
                if (item is Sale sale)
                {
                    // Sales pay without a party argument; refunds and purchases pass their
                    // customer or supplier. Success is read from the result's Status flag.
                    if ((await PaymentRouter.PayAsync(sale, sale.Balance, CashAccountApiRepository.Default, "")).Status) succeeded += 1;
                    else failed += 1;
                }
                else if (item is ReturnsIn returnsIn)
                {
                    if ((await PaymentRouter.PayAsync(returnsIn, returnsIn.Balance, returnsIn.Customer, CashAccountApiRepository.Default, "")).Status) succeeded += 1;
                    else failed += 1;
                }
                else if (item is Purchase purchase)
                {
                    if ((await PaymentRouter.PayAsync(purchase, purchase.Balance, purchase.Supplier, CashAccountApiRepository.Default, "")).Status) succeeded += 1;
                    else failed += 1;
                }
            }

            // Shown once every selected row has been tried.
            MessageBox.Show($"{succeeded} Succeeded, {failed} Failed!");
        }

        private async void MarkAllPaidMenuItem1_Click(object sender, EventArgs e)
        {
            // Same routine as marking the selection paid, applied to every queue row.
            int succeeded = 0;
            int failed = 0;

            // Bound items are copied into a list first, so the loop runs over a fixed set even if
            // payments change the queue.
            foreach (var item in QueueDGV.Rows.Cast<DataGridViewRow>().Select(row => row.DataBoundItem).ToList())
            {
                if (item is Sale sale)
                {
                    if ((await PaymentRouter.PayAsync(sale, sale.Balance, CashAccountApiRepository.Default, "")).Status) succeeded += 1;
                    else failed += 1;
                }
                else if (item is ReturnsIn returnsIn)
                {
                    if ((await PaymentRouter.PayAsync(returnsIn, returnsIn.Balance, returnsIn.Customer, CashAccountApiRepository.Default, "")).Status) succeeded += 1;
                    else failed += 1;
                }
                else if (item is Purchase purchase)
                {
                    if ((await PaymentRouter.PayAsync(purchase, purchase.Balance, purchase.Supplier, CashAccountApiRepository.Default, "")).Status) succeeded += 1;
                    else failed += 1;
                }
            }

            // Skipped rows of other types count in neither total, so the two numbers can add up to
            // less than the row count.
            MessageBox.Show($"{succeeded} Succeeded, {failed} Failed!");
        }

        private void PaymentPage_Load(object sender, EventArgs e)
        {
            // Needs the page to be hosted in a form at Load. Enter anywhere on that form then
            // clicks Button3 and runs the document lookup.
            ParentForm.AcceptButton = Button3;
        }

        private void ToolStripButton1_Click(object sender, EventArgs e)
        {
            // Shared x position for the stacked controls, which sit at y 20, 60, 100 and 140 with
            // the print option label and combo at 180 and 200.
            short left = 30;

            var settingsForm = new Form
            {
                Name = "SettingsForm",
                ShowIcon = false,
                Text = "Settings",
                Size = new Size(350, 450)
            };

            // Each checkbox is bound to a setting of the same meaning, so it opens showing the
            // current value.
            var historyCheckBox = new CheckBox { Text = "Show History Panel", Location = new Point(left, 20) };
            // These bindings write straight into FensatixSettings.Default. Nothing is persisted until a
            // save button sends the settings through the API.
            historyCheckBox.DataBindings.Add(new Binding("Checked", FensatixSettings.Default, "ShowHistoryPanel"));

            var queueCheckBox = new CheckBox { Text = "Show Queue Panel", Location = new Point(left, 60) };
            queueCheckBox.DataBindings.Add(new Binding("Checked", FensatixSettings.Default, "ShowQueuePanel"));

            var expiryCheckBox = new CheckBox { Text = "Show Expiry Hotlist", Location = new Point(left, 100) };
            expiryCheckBox.DataBindings.Add(new Binding("Checked", FensatixSettings.Default, "ShowExpiryHotlist"));

            var osTrackerCheckBox = new CheckBox { Text = "Show OS Tracker", Location = new Point(left, 140) };
            osTrackerCheckBox.DataBindings.Add(new Binding("Checked", FensatixSettings.Default, "ShowOSTrackerPanel"));

            var printOptionsLabel = new Label { Text = "Print Options", Location = new Point(left, 180) };

            var printOptionComboBox = new ComboBox { Location = new Point(left, 200) };
            printOptionComboBox.Items.AddRange(new object[] { "Custom", "Print 1", "Print 2", "Do not Print" });
            // Binding SelectedItem means the combo shows a selection only when the setting equals
            // one of the four strings above.
            printOptionComboBox.DataBindings.Add(new Binding("SelectedItem", FensatixSettings.Default, "SalesPrintOption"));
            printOptionComboBox.BringToFront();

            var saveButton = new Button { AutoSize = true, Text = "Save Changes", Location = new Point(left, 300) };
            // Placed 200 px to the right of the first button on the same row.
            var secondSaveButton = new Button { AutoSize = true, Text = "Save Changes", Location = new Point(left + 200, 300) };

            // Click handlers run in the order added: this one closes the form, then the save below
            // starts, and its result message appears afterwards.
            saveButton.Click += (_, _) => settingsForm.Close();
            saveButton.Click += async (_, _) =>
            {
                try
                {
                    // Saves the whole FensatixSettings.Default object. A failure leaves the bound
                    // values changed in memory and shows the error.
                    await new FensatixSettingsApiRepository(ApiClientProvider.HttpClient).SaveAsync(FensatixSettings.Default);
                    Interaction.MsgBox("Success", MsgBoxStyle.ApplicationModal);
                    settingsForm.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, MessageCaption);
                }
            };

            // The form is shown non-modally, so the page stays usable while settings are edited.
            settingsForm.Controls.AddRange(new Control[] { historyCheckBox, queueCheckBox, expiryCheckBox, osTrackerCheckBox, printOptionComboBox, printOptionsLabel, saveButton, secondSaveButton });
            settingsForm.Show();
        }

        private void HistoryDGV_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Bad bound values in the history grid are swallowed instead of raising the grid's
            // default error.
            e.ThrowException = false;
        }

        private void HistoryDGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Every history cell is shown as its ToString text, e.g. an amount of 1500.5 shows as
            // "1500.5" with no number format; null stays null.
            e.Value = e.Value?.ToString();
        }

        private void QueueDGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Same string conversion for the queue grid, so ID and Balance also appear
            // unformatted.
            e.Value = e.Value?.ToString();
        }
    }
}

/*
 * A settings editor page for the client: the constructor builds the controls, binds each one by
 * property name to a shared settings object, and, for signed-in users outside the Super and Admin
 * roles, disables the controls in a fixed list. ReloadDataAsync fetches settings through the API
 * repository and swaps in the result, while the Save Changes button confirms, validates and posts
 * the object the page holds. Both paths go through the _settings field, so a save always sends
 * whatever object the last successful reload left there, or the shared Default before any reload.
 */
using Microsoft.Win32;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using MelveRo.NonUI_Classes;

namespace MelveRo.Pages
{

    /// <summary>
    /// Settings page that binds each option control to one FensatixSettings property, loads the object
    /// from the service on reload, and saves it on confirmation.
    /// </summary>
    public class SettingsPage : IFensatixPage
    {

        public SettingsPage()
        {
            // This must come first: it creates every control, and the bindings below would hit
            // null fields without it.
            InitializeComponent();
            // The settings object must exist before the bindings below, because each binding
            // attaches to the instance that Settings returns at that moment. It is the shared
            // Default, which every rule reads, so what is loaded or saved here takes effect.
            _settings = FensatixSettings.Default;
            //dataBinding
            EnableCopaymentCheckBox.DataBindings.Add("Checked", Settings, "EnableCopayment");
            // Each property name is matched as a string, so renaming a FensatixSettings property
            // breaks the binding without any compiler error.
            EnableDiscountCheckBox.DataBindings.Add("Checked", Settings, "EnableDiscount");
            EnableReturnsCheckBox.DataBindings.Add("Checked", Settings, "EnableReturns");
            EnableFullTrustCheckBox.DataBindings.Add("Checked", Settings, "EnableFullTrust");
            AdminIsTrustedCheckBox.DataBindings.Add("Checked", Settings, "AdminIsTrustedPro");

            AllowNegativeInventoryCheckBox.DataBindings.Add("Checked", Settings, "AllowNegativeInventory");
            AllowSellExpiredCheckBox.DataBindings.Add("Checked", Settings, "SellExpiredItem");
            RoundUpPriceCheckBox.DataBindings.Add("Checked", Settings, "RoundUpPrices");
            AllowUsersToUpdateInventoryQtyCheckBox.DataBindings.Add("Checked", Settings, "NonAdminCanUpdateInventoryQuantity");
            AllowDispenserToMakePurchaseCheckBox.DataBindings.Add("Checked", Settings, "AllowSalesToMakePurchase");
            UpdateProductDetailsOnPurchaseCheckBox.DataBindings.Add("Checked", Settings, "UpdateProductDetailsOnPurchase");

            AllowUsersToviewOwnTotalsCheckBox.DataBindings.Add("Checked", Settings, "AllowUsersToViewOwnTotals");
            AllowUsersToViewHistoryCheckBox.DataBindings.Add("Checked", Settings, "AllowUsersToViewHistory");
            EnableCahierPaymentCheckBox.DataBindings.Add("Checked", Settings, "EnablePaymentByCashier");
            EnableCashierTransferCheckBox.DataBindings.Add("Checked", Settings, "EnableInterAccountTransferByCashier");
            // This box is not in the disabled list below, so non-admin users can still change it.
            HideCustomerHxCheckBox.DataBindings.Add("Checked", Settings, "HideCustomerHistory");

            // The print combo boxes are bound on Text and use DropDownList style, so a user can
            // only choose one of the four listed strings, and that string is what gets stored.
            DefaultPrintOptionComboBox.DataBindings.Add("Text", Settings, "DefaultPrintOption");
            SalesPrintOptionComboBox.DataBindings.Add("Text", Settings, "SalesPrintOption");
            CashPrintOptionComboBox.DataBindings.Add("Text", Settings, "CashRegisterPrintOption");
            PickUpPrintOptionComboBox.DataBindings.Add("Text", Settings, "PickUpPrintOption");

            // Bindings use the default update mode, so an edit reaches Settings when the control
            // is validated. Save validates every box first (under Mono, focus moving to it does
            // not), which commits the last edit before sending.
            AllowedShortageTextBox.DataBindings.Add("Text", Settings, "MaxAllowableShortage");
            // The ticket-settings boxes are also left enabled for every user.
            ShowItemsInUnpaidCheckBox.DataBindings.Add("Checked", Settings, "ShowItemsInUnpaidInvoice");
            ShowItemsInPaidCheckBox.DataBindings.Add("Checked", Settings, "ShowItemsInPaidInvoice");
            ShowBarcodeInUnpaidCheckBox.DataBindings.Add("Checked", Settings, "ShowBarcodeInUnpaidInvoice");
            ShowBarcodeInPaidCheckBox.DataBindings.Add("Checked", Settings, "ShowBarcodeInPaidInvoice");
            CloseWithShortageCheckBox.DataBindings.Add("Checked", Settings, "CloseWithShortage");
            EnableWholesaleCheckBox.DataBindings.Add("Checked", Settings, "EnableWholesale");
            PrintReceiptCheckBox.DataBindings.Add("Checked", Settings, "PrintReceiptOnPayment");
            ShowCustomerBalanceCheckBox.DataBindings.Add("Checked", Settings, "ShowCustomerBalanceOnReceipt");

            //only admins can do some stuff
            if (!(System.Threading.Thread.CurrentPrincipal == null) && !(System.Threading.Thread.CurrentPrincipal.Identity == null) && System.Threading.Thread.CurrentPrincipal.Identity.IsAuthenticated
                && !(System.Threading.Thread.CurrentPrincipal.IsInRole("Super") || System.Threading.Thread.CurrentPrincipal.IsInRole("Admin")))
            {

                // This block runs only when there is a principal, it has an identity, that
                // identity is authenticated, and it is in neither role. For example, a signed-in
                // user in role Cashier gets these boxes disabled, while an unauthenticated
                // principal keeps them all editable.
                EnableCopaymentCheckBox.Enabled = false;
                EnableDiscountCheckBox.Enabled = false;
                EnableReturnsCheckBox.Enabled = false;
                EnableFullTrustCheckBox.Enabled = false;
                AdminIsTrustedCheckBox.Enabled = false;

                AllowNegativeInventoryCheckBox.Enabled = false;
                AllowSellExpiredCheckBox.Enabled = false;
                RoundUpPriceCheckBox.Enabled = false;
                AllowUsersToUpdateInventoryQtyCheckBox.Enabled = false;
                AllowDispenserToMakePurchaseCheckBox.Enabled = false;
                UpdateProductDetailsOnPurchaseCheckBox.Enabled = false;

                AllowUsersToviewOwnTotalsCheckBox.Enabled = false;
                AllowUsersToViewHistoryCheckBox.Enabled = false;
                EnableCahierPaymentCheckBox.Enabled = false;
                EnableCashierTransferCheckBox.Enabled = false;

                AllowedShortageTextBox.Enabled = false;
                CloseWithShortageCheckBox.Enabled = false;
                EnableWholesaleCheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// Backing field for Settings: the object being edited and the one passed to both SaveAsync
        /// and RetrieveAsync.
        /// </summary>
        private FensatixSettings _settings;
        public FensatixSettings Settings
        {
            get => _settings;
            // Assignments go through the base class's SetProperty rather than writing the field
            // directly.
            set => SetProperty(value, ref _settings);
        }

        private async void Button8_Click(object sender, EventArgs e)
        {
            // Cancel skips the whole save, so nothing is validated or sent.
            if (MessageBox.Show("Sure?", "Comfirm submission!", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                ValidateChildren();
                // A new repository is built for each save on the shared HttpClient, and it is
                // given the field, not the object captured when the bindings were made.
                var resp = await new FensatixSettingsApiRepository(ApiClientProvider.HttpClient).SaveAsync(_settings);
                // The reply's Response text is shown whatever it says, so success and failure look
                // the same to this code.
                MessageBox.Show(resp.Response, "Galrirex Says:");
            }
        }

        public override async Task ReloadDataAsync()
        {
            // A reload already in progress makes any further call return at once instead of
            // starting a second request.
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // The current settings object is passed in, and the result replaces it only when
                // it is non-null.
                var settings = await new FensatixSettingsApiRepository(ApiClientProvider.HttpClient).RetrieveAsync(_settings);
                if (settings is not null)
                {
                    Settings = settings;
                }
                else
                {
                    // On a null result, the previous settings object stays in place, so a later
                    // save still sends it.
                    MessageBox.Show("Failed to get Settings", "Galrirex Says:");
                }
            }
            finally
            {
                // Clearing the flag in finally keeps a failed retrieval from blocking every later
                // reload.
                IsBusy = false;
            }
        }

        /// <summary>
        /// The container is released only on an explicit dispose, before the base class releases
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        internal GroupBox GroupBox5;
        internal Label Label9;
        internal ComboBox PickUpPrintOptionComboBox;
        internal Label Label8;
        internal ComboBox CashPrintOptionComboBox;
        internal Label Label7;
        internal ComboBox SalesPrintOptionComboBox;
        internal Label Label6;
        internal ComboBox DefaultPrintOptionComboBox;
        internal GroupBox GroupBox4;
        internal CheckBox EnableCashierTransferCheckBox;
        internal CheckBox EnableCahierPaymentCheckBox;
        internal CheckBox AllowUsersToViewHistoryCheckBox;
        internal CheckBox AllowUsersToviewOwnTotalsCheckBox;
        internal GroupBox GroupBox2;
        internal CheckBox AllowUsersToUpdateInventoryQtyCheckBox;
        internal CheckBox RoundUpPriceCheckBox;
        internal CheckBox AllowNegativeInventoryCheckBox;
        internal CheckBox AllowSellExpiredCheckBox;
        internal GroupBox GroupBox7;
        internal CheckBox ShowItemsInUnpaidCheckBox;
        internal CheckBox PrintReceiptCheckBox;
        internal CheckBox ShowCustomerBalanceCheckBox;
        internal CheckBox ShowBarcodeInPaidCheckBox;
        internal CheckBox ShowItemsInPaidCheckBox;
        internal CheckBox ShowBarcodeInUnpaidCheckBox;
        internal GroupBox GroupBox1;
        internal Label Label10;
        internal TextBox AllowedShortageTextBox;
        internal CheckBox CloseWithShortageCheckBox;
        internal CheckBox EnableDiscountCheckBox;
        internal CheckBox EnableWholesaleCheckBox;
        internal CheckBox EnableCopaymentCheckBox;
        internal CheckBox EnableReturnsCheckBox;
        internal CheckBox AdminIsTrustedCheckBox;
        internal CheckBox EnableFullTrustCheckBox;
        internal GroupBox GroupBox3;
        internal CheckBox UpdateProductDetailsOnPurchaseCheckBox;
        internal CheckBox AllowDispenserToMakePurchaseCheckBox;
        internal CheckBox HideCustomerHxCheckBox;
        internal Button Button9;
        internal Button Button8;

        /// <summary>
        /// Creates every control and places it in one of six group boxes or on the page.
        /// SuspendLayout and ResumeLayout bracket the setup, so layout runs once at the end instead
        /// of after each property change. Only Button8 is given a click handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBox5 = new GroupBox();
            this.Label9 = new Label();
            this.PickUpPrintOptionComboBox = new ComboBox();
            this.Label8 = new Label();
            this.CashPrintOptionComboBox = new ComboBox();
            this.Label7 = new Label();
            this.SalesPrintOptionComboBox = new ComboBox();
            this.Label6 = new Label();
            this.DefaultPrintOptionComboBox = new ComboBox();
            this.GroupBox4 = new GroupBox();
            this.EnableCashierTransferCheckBox = new CheckBox();
            this.EnableCahierPaymentCheckBox = new CheckBox();
            this.AllowUsersToViewHistoryCheckBox = new CheckBox();
            this.AllowUsersToviewOwnTotalsCheckBox = new CheckBox();
            this.GroupBox2 = new GroupBox();
            this.AllowUsersToUpdateInventoryQtyCheckBox = new CheckBox();
            this.RoundUpPriceCheckBox = new CheckBox();
            this.AllowNegativeInventoryCheckBox = new CheckBox();
            this.AllowSellExpiredCheckBox = new CheckBox();
            this.GroupBox7 = new GroupBox();
            this.ShowItemsInUnpaidCheckBox = new CheckBox();
            this.PrintReceiptCheckBox = new CheckBox();
            this.ShowCustomerBalanceCheckBox = new CheckBox();
            this.ShowBarcodeInPaidCheckBox = new CheckBox();
            this.ShowItemsInPaidCheckBox = new CheckBox();
            this.ShowBarcodeInUnpaidCheckBox = new CheckBox();
            this.GroupBox1 = new GroupBox();
            this.Label10 = new Label();
            this.AllowedShortageTextBox = new TextBox();
            this.CloseWithShortageCheckBox = new CheckBox();
            this.EnableDiscountCheckBox = new CheckBox();
            this.EnableWholesaleCheckBox = new CheckBox();
            this.EnableCopaymentCheckBox = new CheckBox();
            this.EnableReturnsCheckBox = new CheckBox();
            this.AdminIsTrustedCheckBox = new CheckBox();
            this.EnableFullTrustCheckBox = new CheckBox();
            this.GroupBox3 = new GroupBox();
            this.HideCustomerHxCheckBox = new CheckBox();
            this.UpdateProductDetailsOnPurchaseCheckBox = new CheckBox();
            this.AllowDispenserToMakePurchaseCheckBox = new CheckBox();
            this.Button9 = new Button();
            this.Button8 = new Button();
            this.GroupBox5.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox7.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.SuspendLayout();
            //
            // GroupBox5
            //
            this.GroupBox5.Controls.Add(this.Label9);
            this.GroupBox5.Controls.Add(this.PickUpPrintOptionComboBox);
            this.GroupBox5.Controls.Add(this.Label8);
            this.GroupBox5.Controls.Add(this.CashPrintOptionComboBox);
            this.GroupBox5.Controls.Add(this.Label7);
            this.GroupBox5.Controls.Add(this.SalesPrintOptionComboBox);
            this.GroupBox5.Controls.Add(this.Label6);
            this.GroupBox5.Controls.Add(this.DefaultPrintOptionComboBox);
            this.GroupBox5.Location = new System.Drawing.Point(287, 267);
            this.GroupBox5.Margin = new Padding(4, 3, 4, 3);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Padding = new Padding(4, 3, 4, 3);
            this.GroupBox5.Size = new System.Drawing.Size(252, 207);
            this.GroupBox5.TabIndex = 23;
            this.GroupBox5.TabStop = false;
            this.GroupBox5.Text = "Printing Preferences";
            //
            // Label9
            //
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(8, 163);
            this.Label9.Margin = new Padding(4, 0, 4, 0);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(47, 15);
            this.Label9.TabIndex = 7;
            this.Label9.Text = "Pick Up";
            //
            // PickUpPrintOptionComboBox
            //
            this.PickUpPrintOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PickUpPrintOptionComboBox.FormattingEnabled = true;
            this.PickUpPrintOptionComboBox.Items.AddRange(new object[] { "Custom", "Print 1", "Print 2", "Do not Print" });
            this.PickUpPrintOptionComboBox.Location = new System.Drawing.Point(66, 163);
            this.PickUpPrintOptionComboBox.Margin = new Padding(4, 3, 4, 3);
            this.PickUpPrintOptionComboBox.Name = "PickUpPrintOptionComboBox";
            this.PickUpPrintOptionComboBox.Size = new System.Drawing.Size(140, 23);
            this.PickUpPrintOptionComboBox.TabIndex = 6;
            //
            // Label8
            //
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(8, 123);
            this.Label8.Margin = new Padding(4, 0, 4, 0);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(78, 15);
            this.Label8.TabIndex = 5;
            this.Label8.Text = "Cash Register";
            //
            // CashPrintOptionComboBox
            //
            this.CashPrintOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CashPrintOptionComboBox.FormattingEnabled = true;
            this.CashPrintOptionComboBox.Items.AddRange(new object[] { "Custom", "Print 1", "Print 2", "Do not Print" });
            this.CashPrintOptionComboBox.Location = new System.Drawing.Point(99, 123);
            this.CashPrintOptionComboBox.Margin = new Padding(4, 3, 4, 3);
            this.CashPrintOptionComboBox.Name = "CashPrintOptionComboBox";
            this.CashPrintOptionComboBox.Size = new System.Drawing.Size(140, 23);
            this.CashPrintOptionComboBox.TabIndex = 4;
            //
            // Label7
            //
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(8, 83);
            this.Label7.Margin = new Padding(4, 0, 4, 0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(33, 15);
            this.Label7.TabIndex = 3;
            this.Label7.Text = "Sales";
            //
            // SalesPrintOptionComboBox
            //
            this.SalesPrintOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SalesPrintOptionComboBox.FormattingEnabled = true;
            this.SalesPrintOptionComboBox.Items.AddRange(new object[] { "Custom", "Print 1", "Print 2", "Do not Print" });
            this.SalesPrintOptionComboBox.Location = new System.Drawing.Point(52, 80);
            this.SalesPrintOptionComboBox.Margin = new Padding(4, 3, 4, 3);
            this.SalesPrintOptionComboBox.Name = "SalesPrintOptionComboBox";
            this.SalesPrintOptionComboBox.Size = new System.Drawing.Size(140, 23);
            this.SalesPrintOptionComboBox.TabIndex = 2;
            //
            // Label6
            //
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(8, 36);
            this.Label6.Margin = new Padding(4, 0, 4, 0);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(45, 15);
            this.Label6.TabIndex = 1;
            this.Label6.Text = "Default";
            //
            // DefaultPrintOptionComboBox
            //
            this.DefaultPrintOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DefaultPrintOptionComboBox.FormattingEnabled = true;
            this.DefaultPrintOptionComboBox.Items.AddRange(new object[] { "Custom", "Print 1", "Print 2", "Do not Print" });
            this.DefaultPrintOptionComboBox.Location = new System.Drawing.Point(62, 36);
            this.DefaultPrintOptionComboBox.Margin = new Padding(4, 3, 4, 3);
            this.DefaultPrintOptionComboBox.Name = "DefaultPrintOptionComboBox";
            this.DefaultPrintOptionComboBox.Size = new System.Drawing.Size(140, 23);
            this.DefaultPrintOptionComboBox.TabIndex = 0;
            //
            // GroupBox4
            //
            this.GroupBox4.Controls.Add(this.EnableCashierTransferCheckBox);
            this.GroupBox4.Controls.Add(this.EnableCahierPaymentCheckBox);
            this.GroupBox4.Controls.Add(this.AllowUsersToViewHistoryCheckBox);
            this.GroupBox4.Controls.Add(this.AllowUsersToviewOwnTotalsCheckBox);
            this.GroupBox4.Location = new System.Drawing.Point(287, 47);
            this.GroupBox4.Margin = new Padding(4, 3, 4, 3);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Padding = new Padding(4, 3, 4, 3);
            this.GroupBox4.Size = new System.Drawing.Size(252, 212);
            this.GroupBox4.TabIndex = 24;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "User Limits";
            //
            // EnableCashierTransferCheckBox
            //
            this.EnableCashierTransferCheckBox.AutoSize = true;
            this.EnableCashierTransferCheckBox.Location = new System.Drawing.Point(31, 129);
            this.EnableCashierTransferCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.EnableCashierTransferCheckBox.Name = "EnableCashierTransferCheckBox";
            this.EnableCashierTransferCheckBox.Size = new System.Drawing.Size(163, 19);
            this.EnableCashierTransferCheckBox.TabIndex = 5;
            this.EnableCashierTransferCheckBox.Text = "Enable Transfer by Cashier";
            this.EnableCashierTransferCheckBox.UseVisualStyleBackColor = true;
            //
            // EnableCahierPaymentCheckBox
            //
            this.EnableCahierPaymentCheckBox.AutoSize = true;
            this.EnableCahierPaymentCheckBox.Location = new System.Drawing.Point(31, 96);
            this.EnableCahierPaymentCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.EnableCahierPaymentCheckBox.Name = "EnableCahierPaymentCheckBox";
            this.EnableCahierPaymentCheckBox.Size = new System.Drawing.Size(169, 19);
            this.EnableCahierPaymentCheckBox.TabIndex = 4;
            this.EnableCahierPaymentCheckBox.Text = "Enable Payment by Cashier";
            this.EnableCahierPaymentCheckBox.UseVisualStyleBackColor = true;
            //
            // AllowUsersToViewHistoryCheckBox
            //
            this.AllowUsersToViewHistoryCheckBox.AutoSize = true;
            this.AllowUsersToViewHistoryCheckBox.Location = new System.Drawing.Point(31, 62);
            this.AllowUsersToViewHistoryCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.AllowUsersToViewHistoryCheckBox.Name = "AllowUsersToViewHistoryCheckBox";
            this.AllowUsersToViewHistoryCheckBox.Size = new System.Drawing.Size(170, 19);
            this.AllowUsersToViewHistoryCheckBox.TabIndex = 3;
            this.AllowUsersToViewHistoryCheckBox.Text = "Allow Users to View History";
            this.AllowUsersToViewHistoryCheckBox.UseVisualStyleBackColor = true;
            //
            // AllowUsersToviewOwnTotalsCheckBox
            //
            this.AllowUsersToviewOwnTotalsCheckBox.AutoSize = true;
            this.AllowUsersToviewOwnTotalsCheckBox.Location = new System.Drawing.Point(31, 28);
            this.AllowUsersToviewOwnTotalsCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.AllowUsersToviewOwnTotalsCheckBox.Name = "AllowUsersToviewOwnTotalsCheckBox";
            this.AllowUsersToviewOwnTotalsCheckBox.Size = new System.Drawing.Size(190, 19);
            this.AllowUsersToviewOwnTotalsCheckBox.TabIndex = 0;
            this.AllowUsersToviewOwnTotalsCheckBox.Text = "Allow Users to View Own Totals";
            this.AllowUsersToviewOwnTotalsCheckBox.UseVisualStyleBackColor = true;
            //
            // GroupBox2
            //
            this.GroupBox2.Controls.Add(this.AllowUsersToUpdateInventoryQtyCheckBox);
            this.GroupBox2.Controls.Add(this.RoundUpPriceCheckBox);
            this.GroupBox2.Controls.Add(this.AllowNegativeInventoryCheckBox);
            this.GroupBox2.Controls.Add(this.AllowSellExpiredCheckBox);
            this.GroupBox2.Location = new System.Drawing.Point(7, 332);
            this.GroupBox2.Margin = new Padding(4, 3, 4, 3);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Padding = new Padding(4, 3, 4, 3);
            this.GroupBox2.Size = new System.Drawing.Size(272, 142);
            this.GroupBox2.TabIndex = 22;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Inventory Settings";
            //
            // AllowUsersToUpdateInventoryQtyCheckBox
            //
            this.AllowUsersToUpdateInventoryQtyCheckBox.AutoSize = true;
            this.AllowUsersToUpdateInventoryQtyCheckBox.Location = new System.Drawing.Point(15, 104);
            this.AllowUsersToUpdateInventoryQtyCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.AllowUsersToUpdateInventoryQtyCheckBox.Name = "AllowUsersToUpdateInventoryQtyCheckBox";
            this.AllowUsersToUpdateInventoryQtyCheckBox.Size = new System.Drawing.Size(251, 19);
            this.AllowUsersToUpdateInventoryQtyCheckBox.TabIndex = 11;
            this.AllowUsersToUpdateInventoryQtyCheckBox.Text = "Allow Users to update Inventory Quantities";
            this.AllowUsersToUpdateInventoryQtyCheckBox.UseVisualStyleBackColor = true;
            //
            // RoundUpPriceCheckBox
            //
            this.RoundUpPriceCheckBox.AutoSize = true;
            this.RoundUpPriceCheckBox.Location = new System.Drawing.Point(15, 79);
            this.RoundUpPriceCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.RoundUpPriceCheckBox.Name = "RoundUpPriceCheckBox";
            this.RoundUpPriceCheckBox.Size = new System.Drawing.Size(220, 19);
            this.RoundUpPriceCheckBox.TabIndex = 10;
            this.RoundUpPriceCheckBox.Text = "Round Up Prices on Inventory Create";
            this.RoundUpPriceCheckBox.UseVisualStyleBackColor = true;
            //
            // AllowNegativeInventoryCheckBox
            //
            this.AllowNegativeInventoryCheckBox.AutoSize = true;
            this.AllowNegativeInventoryCheckBox.Location = new System.Drawing.Point(16, 29);
            this.AllowNegativeInventoryCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.AllowNegativeInventoryCheckBox.Name = "AllowNegativeInventoryCheckBox";
            this.AllowNegativeInventoryCheckBox.Size = new System.Drawing.Size(159, 19);
            this.AllowNegativeInventoryCheckBox.TabIndex = 7;
            this.AllowNegativeInventoryCheckBox.Text = "Allow Negative Inventory";
            this.AllowNegativeInventoryCheckBox.UseVisualStyleBackColor = true;
            //
            // AllowSellExpiredCheckBox
            //
            this.AllowSellExpiredCheckBox.AutoSize = true;
            this.AllowSellExpiredCheckBox.Location = new System.Drawing.Point(15, 54);
            this.AllowSellExpiredCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.AllowSellExpiredCheckBox.Name = "AllowSellExpiredCheckBox";
            this.AllowSellExpiredCheckBox.Size = new System.Drawing.Size(182, 19);
            this.AllowSellExpiredCheckBox.TabIndex = 6;
            this.AllowSellExpiredCheckBox.Text = "Allow Selling of Expired Items";
            this.AllowSellExpiredCheckBox.UseVisualStyleBackColor = true;
            //
            // GroupBox7
            //
            this.GroupBox7.Controls.Add(this.ShowItemsInUnpaidCheckBox);
            this.GroupBox7.Controls.Add(this.PrintReceiptCheckBox);
            this.GroupBox7.Controls.Add(this.ShowCustomerBalanceCheckBox);
            this.GroupBox7.Controls.Add(this.ShowBarcodeInPaidCheckBox);
            this.GroupBox7.Controls.Add(this.ShowItemsInPaidCheckBox);
            this.GroupBox7.Controls.Add(this.ShowBarcodeInUnpaidCheckBox);
            this.GroupBox7.Location = new System.Drawing.Point(547, 47);
            this.GroupBox7.Margin = new Padding(4, 3, 4, 3);
            this.GroupBox7.Name = "GroupBox7";
            this.GroupBox7.Padding = new Padding(4, 3, 4, 3);
            this.GroupBox7.Size = new System.Drawing.Size(252, 212);
            this.GroupBox7.TabIndex = 20;
            this.GroupBox7.TabStop = false;
            this.GroupBox7.Text = "Ticket Settings";
            //
            // ShowItemsInUnpaidCheckBox
            //
            this.ShowItemsInUnpaidCheckBox.AutoSize = true;
            this.ShowItemsInUnpaidCheckBox.Location = new System.Drawing.Point(20, 37);
            this.ShowItemsInUnpaidCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.ShowItemsInUnpaidCheckBox.Name = "ShowItemsInUnpaidCheckBox";
            this.ShowItemsInUnpaidCheckBox.Size = new System.Drawing.Size(183, 19);
            this.ShowItemsInUnpaidCheckBox.TabIndex = 19;
            this.ShowItemsInUnpaidCheckBox.Text = "Show Items In Unpaid Receipt";
            this.ShowItemsInUnpaidCheckBox.UseVisualStyleBackColor = true;
            //
            // PrintReceiptCheckBox
            //
            this.PrintReceiptCheckBox.AutoSize = true;
            this.PrintReceiptCheckBox.Location = new System.Drawing.Point(20, 162);
            this.PrintReceiptCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.PrintReceiptCheckBox.Name = "PrintReceiptCheckBox";
            this.PrintReceiptCheckBox.Size = new System.Drawing.Size(169, 19);
            this.PrintReceiptCheckBox.TabIndex = 16;
            this.PrintReceiptCheckBox.Text = "Print Receipt with Payment";
            this.PrintReceiptCheckBox.UseVisualStyleBackColor = true;
            //
            // ShowCustomerBalanceCheckBox
            //
            this.ShowCustomerBalanceCheckBox.AutoSize = true;
            this.ShowCustomerBalanceCheckBox.Location = new System.Drawing.Point(20, 137);
            this.ShowCustomerBalanceCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.ShowCustomerBalanceCheckBox.Name = "ShowCustomerBalanceCheckBox";
            this.ShowCustomerBalanceCheckBox.Size = new System.Drawing.Size(215, 19);
            this.ShowCustomerBalanceCheckBox.TabIndex = 16;
            this.ShowCustomerBalanceCheckBox.Text = "Show Customer Balance On Receipt";
            this.ShowCustomerBalanceCheckBox.UseVisualStyleBackColor = true;
            //
            // ShowBarcodeInPaidCheckBox
            //
            this.ShowBarcodeInPaidCheckBox.AutoSize = true;
            this.ShowBarcodeInPaidCheckBox.Location = new System.Drawing.Point(20, 112);
            this.ShowBarcodeInPaidCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.ShowBarcodeInPaidCheckBox.Name = "ShowBarcodeInPaidCheckBox";
            this.ShowBarcodeInPaidCheckBox.Size = new System.Drawing.Size(182, 19);
            this.ShowBarcodeInPaidCheckBox.TabIndex = 16;
            this.ShowBarcodeInPaidCheckBox.Text = "Show Barcode In Paid Receipt";
            this.ShowBarcodeInPaidCheckBox.UseVisualStyleBackColor = true;
            //
            // ShowItemsInPaidCheckBox
            //
            this.ShowItemsInPaidCheckBox.AutoSize = true;
            this.ShowItemsInPaidCheckBox.Location = new System.Drawing.Point(20, 62);
            this.ShowItemsInPaidCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.ShowItemsInPaidCheckBox.Name = "ShowItemsInPaidCheckBox";
            this.ShowItemsInPaidCheckBox.Size = new System.Drawing.Size(168, 19);
            this.ShowItemsInPaidCheckBox.TabIndex = 20;
            this.ShowItemsInPaidCheckBox.Text = "Show Items In Paid Receipt";
            this.ShowItemsInPaidCheckBox.UseVisualStyleBackColor = true;
            //
            // ShowBarcodeInUnpaidCheckBox
            //
            this.ShowBarcodeInUnpaidCheckBox.AutoSize = true;
            this.ShowBarcodeInUnpaidCheckBox.Location = new System.Drawing.Point(20, 87);
            this.ShowBarcodeInUnpaidCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.ShowBarcodeInUnpaidCheckBox.Name = "ShowBarcodeInUnpaidCheckBox";
            this.ShowBarcodeInUnpaidCheckBox.Size = new System.Drawing.Size(197, 19);
            this.ShowBarcodeInUnpaidCheckBox.TabIndex = 18;
            this.ShowBarcodeInUnpaidCheckBox.Text = "Show Barcode In Unpaid Receipt";
            this.ShowBarcodeInUnpaidCheckBox.UseVisualStyleBackColor = true;
            //
            // GroupBox1
            //
            this.GroupBox1.Controls.Add(this.Label10);
            this.GroupBox1.Controls.Add(this.AllowedShortageTextBox);
            this.GroupBox1.Controls.Add(this.CloseWithShortageCheckBox);
            this.GroupBox1.Controls.Add(this.EnableDiscountCheckBox);
            this.GroupBox1.Controls.Add(this.EnableWholesaleCheckBox);
            this.GroupBox1.Controls.Add(this.EnableCopaymentCheckBox);
            this.GroupBox1.Controls.Add(this.EnableReturnsCheckBox);
            this.GroupBox1.Controls.Add(this.AdminIsTrustedCheckBox);
            this.GroupBox1.Controls.Add(this.EnableFullTrustCheckBox);
            this.GroupBox1.Location = new System.Drawing.Point(7, 47);
            this.GroupBox1.Margin = new Padding(4, 3, 4, 3);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new Padding(4, 3, 4, 3);
            this.GroupBox1.Size = new System.Drawing.Size(272, 279);
            this.GroupBox1.TabIndex = 21;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Control";
            //
            // Label10
            //
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(42, 191);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(100, 15);
            this.Label10.TabIndex = 22;
            this.Label10.Text = "Allowed Shortage";
            //
            // AllowedShortageTextBox
            //
            this.AllowedShortageTextBox.Location = new System.Drawing.Point(147, 191);
            this.AllowedShortageTextBox.Name = "AllowedShortageTextBox";
            this.AllowedShortageTextBox.Size = new System.Drawing.Size(100, 23);
            this.AllowedShortageTextBox.TabIndex = 21;
            //
            // CloseWithShortageCheckBox
            //
            this.CloseWithShortageCheckBox.AutoSize = true;
            this.CloseWithShortageCheckBox.Location = new System.Drawing.Point(44, 166);
            this.CloseWithShortageCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.CloseWithShortageCheckBox.Name = "CloseWithShortageCheckBox";
            this.CloseWithShortageCheckBox.Size = new System.Drawing.Size(131, 19);
            this.CloseWithShortageCheckBox.TabIndex = 17;
            this.CloseWithShortageCheckBox.Text = "Close with Shortage";
            this.CloseWithShortageCheckBox.UseVisualStyleBackColor = true;
            //
            // EnableDiscountCheckBox
            //
            this.EnableDiscountCheckBox.AutoSize = true;
            this.EnableDiscountCheckBox.Location = new System.Drawing.Point(44, 45);
            this.EnableDiscountCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.EnableDiscountCheckBox.Name = "EnableDiscountCheckBox";
            this.EnableDiscountCheckBox.Size = new System.Drawing.Size(111, 19);
            this.EnableDiscountCheckBox.TabIndex = 15;
            this.EnableDiscountCheckBox.Text = "Enable Discount";
            this.EnableDiscountCheckBox.UseVisualStyleBackColor = true;
            //
            // EnableWholesaleCheckBox
            //
            this.EnableWholesaleCheckBox.AutoSize = true;
            this.EnableWholesaleCheckBox.Location = new System.Drawing.Point(44, 143);
            this.EnableWholesaleCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.EnableWholesaleCheckBox.Name = "EnableWholesaleCheckBox";
            this.EnableWholesaleCheckBox.Size = new System.Drawing.Size(118, 19);
            this.EnableWholesaleCheckBox.TabIndex = 14;
            this.EnableWholesaleCheckBox.Text = "Enable Wholesale";
            this.EnableWholesaleCheckBox.UseVisualStyleBackColor = true;
            //
            // EnableCopaymentCheckBox
            //
            this.EnableCopaymentCheckBox.AutoSize = true;
            this.EnableCopaymentCheckBox.Location = new System.Drawing.Point(44, 20);
            this.EnableCopaymentCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.EnableCopaymentCheckBox.Name = "EnableCopaymentCheckBox";
            this.EnableCopaymentCheckBox.Size = new System.Drawing.Size(126, 19);
            this.EnableCopaymentCheckBox.TabIndex = 14;
            this.EnableCopaymentCheckBox.Text = "Enable Copayment";
            this.EnableCopaymentCheckBox.UseVisualStyleBackColor = true;
            //
            // EnableReturnsCheckBox
            //
            this.EnableReturnsCheckBox.AutoSize = true;
            this.EnableReturnsCheckBox.Location = new System.Drawing.Point(44, 70);
            this.EnableReturnsCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.EnableReturnsCheckBox.Name = "EnableReturnsCheckBox";
            this.EnableReturnsCheckBox.Size = new System.Drawing.Size(104, 19);
            this.EnableReturnsCheckBox.TabIndex = 8;
            this.EnableReturnsCheckBox.Text = "Enable Returns";
            this.EnableReturnsCheckBox.UseVisualStyleBackColor = true;
            //
            // AdminIsTrustedCheckBox
            //
            this.AdminIsTrustedCheckBox.AutoSize = true;
            this.AdminIsTrustedCheckBox.Location = new System.Drawing.Point(44, 120);
            this.AdminIsTrustedCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.AdminIsTrustedCheckBox.Name = "AdminIsTrustedCheckBox";
            this.AdminIsTrustedCheckBox.Size = new System.Drawing.Size(144, 19);
            this.AdminIsTrustedCheckBox.TabIndex = 2;
            this.AdminIsTrustedCheckBox.Text = "Admin is a Trusted Pro";
            this.AdminIsTrustedCheckBox.UseVisualStyleBackColor = true;
            //
            // EnableFullTrustCheckBox
            //
            this.EnableFullTrustCheckBox.AutoSize = true;
            this.EnableFullTrustCheckBox.Location = new System.Drawing.Point(44, 95);
            this.EnableFullTrustCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.EnableFullTrustCheckBox.Name = "EnableFullTrustCheckBox";
            this.EnableFullTrustCheckBox.Size = new System.Drawing.Size(153, 19);
            this.EnableFullTrustCheckBox.TabIndex = 1;
            this.EnableFullTrustCheckBox.Text = "Enable Full Trust Session";
            this.EnableFullTrustCheckBox.UseVisualStyleBackColor = true;
            //
            // GroupBox3
            //
            this.GroupBox3.Controls.Add(this.HideCustomerHxCheckBox);
            this.GroupBox3.Controls.Add(this.UpdateProductDetailsOnPurchaseCheckBox);
            this.GroupBox3.Controls.Add(this.AllowDispenserToMakePurchaseCheckBox);
            this.GroupBox3.Location = new System.Drawing.Point(547, 278);
            this.GroupBox3.Margin = new Padding(4, 3, 4, 3);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Padding = new Padding(4, 3, 4, 3);
            this.GroupBox3.Size = new System.Drawing.Size(252, 135);
            this.GroupBox3.TabIndex = 25;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Purchasing ";
            //
            // HideCustomerHxCheckBox
            //
            this.HideCustomerHxCheckBox.AutoSize = true;
            this.HideCustomerHxCheckBox.Location = new System.Drawing.Point(16, 80);
            this.HideCustomerHxCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.HideCustomerHxCheckBox.Name = "HideCustomerHxCheckBox";
            this.HideCustomerHxCheckBox.Size = new System.Drawing.Size(214, 19);
            this.HideCustomerHxCheckBox.TabIndex = 13;
            this.HideCustomerHxCheckBox.Text = "Hide Customer History and Balance";
            this.HideCustomerHxCheckBox.UseVisualStyleBackColor = true;
            //
            // UpdateProductDetailsOnPurchaseCheckBox
            //
            this.UpdateProductDetailsOnPurchaseCheckBox.AutoSize = true;
            this.UpdateProductDetailsOnPurchaseCheckBox.Location = new System.Drawing.Point(16, 55);
            this.UpdateProductDetailsOnPurchaseCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.UpdateProductDetailsOnPurchaseCheckBox.Name = "UpdateProductDetailsOnPurchaseCheckBox";
            this.UpdateProductDetailsOnPurchaseCheckBox.Size = new System.Drawing.Size(215, 19);
            this.UpdateProductDetailsOnPurchaseCheckBox.TabIndex = 12;
            this.UpdateProductDetailsOnPurchaseCheckBox.Text = "Update Product Details on Purchase";
            this.UpdateProductDetailsOnPurchaseCheckBox.UseVisualStyleBackColor = true;
            //
            // AllowDispenserToMakePurchaseCheckBox
            //
            this.AllowDispenserToMakePurchaseCheckBox.AutoSize = true;
            this.AllowDispenserToMakePurchaseCheckBox.Location = new System.Drawing.Point(16, 30);
            this.AllowDispenserToMakePurchaseCheckBox.Margin = new Padding(4, 3, 4, 3);
            this.AllowDispenserToMakePurchaseCheckBox.Name = "AllowDispenserToMakePurchaseCheckBox";
            this.AllowDispenserToMakePurchaseCheckBox.Size = new System.Drawing.Size(207, 19);
            this.AllowDispenserToMakePurchaseCheckBox.TabIndex = 9;
            this.AllowDispenserToMakePurchaseCheckBox.Text = "Allow Dispenser to Make Purchase";
            this.AllowDispenserToMakePurchaseCheckBox.UseVisualStyleBackColor = true;
            //
            // Button9
            //
            this.Button9.Location = new System.Drawing.Point(688, 447);
            this.Button9.Margin = new Padding(4, 3, 4, 3);
            this.Button9.Name = "Button9";
            this.Button9.Size = new System.Drawing.Size(111, 27);
            this.Button9.TabIndex = 27;
            this.Button9.Text = "Restore Defaults";
            this.Button9.UseVisualStyleBackColor = true;
            //
            // Button8
            //
            this.Button8.Location = new System.Drawing.Point(547, 447);
            this.Button8.Margin = new Padding(4, 3, 4, 3);
            this.Button8.Name = "Button8";
            this.Button8.Size = new System.Drawing.Size(111, 27);
            this.Button8.TabIndex = 26;
            this.Button8.Text = "Save Changes";
            this.Button8.UseVisualStyleBackColor = true;
            this.Button8.Click += new EventHandler(this.Button8_Click);
            //
            // SettingsPage
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Button9);
            this.Controls.Add(this.Button8);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox5);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox7);
            this.Controls.Add(this.GroupBox1);
            this.Name = "SettingsPage";
            this.Size = new System.Drawing.Size(816, 489);
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox7.ResumeLayout(false);
            this.GroupBox7.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}

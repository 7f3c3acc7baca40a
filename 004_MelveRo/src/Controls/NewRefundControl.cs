/*
 * Shows a refund form for an existing ReturnsIn record and pays out its balance through
 * PaymentRouter. The constructor binds the account and customer combo boxes to repository lists,
 * preselects the default cash account and the record's customer, and fills the disabled total and
 * sale fields from the record. Submit sends the full balance, the selected client and account, and
 * the explanation text to PayAsync, shows the response or the error message, then closes the host
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Monetary;

namespace MelveRo.Controls
{
    public class NewRefundControl : UserControl
    {
        private ReturnsIn returns;
        private System.ComponentModel.IContainer components;
        internal Label Label4;
        internal Label Label3;
        internal Label Label2;
        internal Button BTNSave;
        internal ToolTip ToolTip1;
        internal Label ChangeLabel;
        internal TextBox TotalTextBox;
        internal ComboBox SaleIDComboBox;
        internal ComboBox AccountComboBox;
        internal Button BTNCancel;
        internal TextBox AmountTextBox;
        internal ComboBox CustomersComboBox;
        private TextBox ExplanationTextBox;

        public ReturnsIn ReturnsIn
        {
            get
            {
                return returns;
            }

            set
            {
                returns = value;
            }
        }

        public NewRefundControl(ReturnsIn returns)
        {
            InitializeComponent();
            AccountComboBox.DataSource = CashAccountApiRepository.All;
            AccountComboBox.ValueMember = "Name";
            AccountComboBox.SelectedValue = CashAccountApiRepository.Default.Name;
            CustomersComboBox.DataSource = ClientApiRepository.All;
            CustomersComboBox.ValueMember = "Name";
            // Uses the constructor parameter rather than the ReturnsIn property, which is not
            // assigned until the next line.
            CustomersComboBox.SelectedValue = returns.Customer.Name;
            ReturnsIn = returns;
            TotalTextBox.Text = returns.Balance.ToString("N2");
            SaleIDComboBox.Text = returns.ID.ToString();
        }

        private async void BTNSave_Click(object sender, EventArgs e)
        {
            // Blocks a second submit while PayAsync is pending; it is never re-enabled because the
            // form closes afterwards.
            BTNSave.Enabled = false;
            try
            {
                MessageBox.Show((await PaymentRouter.PayAsync(ReturnsIn, ReturnsIn.Balance, (Client)CustomersComboBox.SelectedItem, (Fensatix.Core.CashAccount)AccountComboBox.SelectedItem, ExplanationTextBox.Text)).Response, "Galrirex Says:");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Galrirex Says:");
            }

            // Runs after both success and a caught exception, so the form closes even when the
            // payment fails.
            ParentForm.Close();
        }

        private void BTNCancel_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }

        private void NewRefundControl_Load(object sender, EventArgs e)
        {
            // Set at Load rather than in the constructor, once the control sits on its form, so
            // pressing Enter submits.
            ParentForm.AcceptButton = BTNSave;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Label4 = new Label();
            Label3 = new Label();
            Label2 = new Label();
            BTNSave = new Button();
            ChangeLabel = new Label();
            TotalTextBox = new TextBox();
            SaleIDComboBox = new ComboBox();
            AccountComboBox = new ComboBox();
            ToolTip1 = new ToolTip(components);
            BTNCancel = new Button();
            AmountTextBox = new TextBox();
            CustomersComboBox = new ComboBox();
            ExplanationTextBox = new TextBox();
            SuspendLayout();
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.ForeColor = Color.White;
            Label4.Location = new Point(35, 62);
            Label4.Margin = new Padding(4, 0, 4, 0);
            Label4.Name = "Label4";
            Label4.Size = new Size(32, 15);
            Label4.TabIndex = 59;
            Label4.Text = "Total";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.ForeColor = Color.White;
            Label3.Location = new Point(32, 318);
            Label3.Margin = new Padding(4, 0, 4, 0);
            Label3.Name = "Label3";
            Label3.Size = new Size(45, 15);
            Label3.TabIndex = 58;
            Label3.Text = "Invoice";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.ForeColor = Color.White;
            Label2.Location = new Point(32, 381);
            Label2.Margin = new Padding(4, 0, 4, 0);
            Label2.Name = "Label2";
            Label2.Size = new Size(52, 15);
            Label2.TabIndex = 57;
            Label2.Text = "Account";
            // 
            // BTNSave
            // 
            BTNSave.Location = new Point(158, 457);
            BTNSave.Margin = new Padding(4, 3, 4, 3);
            BTNSave.Name = "BTNSave";
            BTNSave.Size = new Size(96, 27);
            BTNSave.TabIndex = 56;
            BTNSave.Text = "Submit";
            ToolTip1.SetToolTip(BTNSave, "Submit Without Printing");
            BTNSave.UseVisualStyleBackColor = true;
            BTNSave.Click += BTNSave_Click;
            // 
            // ChangeLabel
            // 
            ChangeLabel.AutoSize = true;
            ChangeLabel.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point);
            ChangeLabel.ForeColor = SystemColors.ControlLightLight;
            ChangeLabel.Location = new Point(32, 203);
            ChangeLabel.Margin = new Padding(4, 0, 4, 0);
            ChangeLabel.Name = "ChangeLabel";
            ChangeLabel.Size = new Size(62, 29);
            ChangeLabel.TabIndex = 55;
            ChangeLabel.Text = "0.00";
            // 
            // TotalTextBox
            // 
            TotalTextBox.Enabled = false;
            TotalTextBox.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point);
            TotalTextBox.Location = new Point(35, 80);
            TotalTextBox.Margin = new Padding(4, 3, 4, 3);
            TotalTextBox.Name = "TotalTextBox";
            TotalTextBox.Size = new Size(221, 38);
            TotalTextBox.TabIndex = 53;
            // 
            // SaleIDComboBox
            // 
            SaleIDComboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            SaleIDComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            SaleIDComboBox.Enabled = false;
            SaleIDComboBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            SaleIDComboBox.FormattingEnabled = true;
            SaleIDComboBox.Location = new Point(32, 334);
            SaleIDComboBox.Margin = new Padding(4, 3, 4, 3);
            SaleIDComboBox.Name = "SaleIDComboBox";
            SaleIDComboBox.Size = new Size(221, 28);
            SaleIDComboBox.TabIndex = 52;
            // 
            // AccountComboBox
            // 
            AccountComboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            AccountComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            AccountComboBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            AccountComboBox.FormattingEnabled = true;
            AccountComboBox.Location = new Point(32, 400);
            AccountComboBox.Margin = new Padding(4, 3, 4, 3);
            AccountComboBox.Name = "AccountComboBox";
            AccountComboBox.Size = new Size(221, 28);
            AccountComboBox.TabIndex = 51;
            // 
            // BTNCancel
            // 
            BTNCancel.Location = new Point(32, 457);
            BTNCancel.Margin = new Padding(4, 3, 4, 3);
            BTNCancel.Name = "BTNCancel";
            BTNCancel.Size = new Size(108, 27);
            BTNCancel.TabIndex = 60;
            BTNCancel.Text = "Cancel";
            ToolTip1.SetToolTip(BTNCancel, "Cancel");
            BTNCancel.UseVisualStyleBackColor = true;
            BTNCancel.Click += BTNCancel_Click;
            // 
            // AmountTextBox
            // 
            AmountTextBox.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point);
            AmountTextBox.Location = new Point(35, 142);
            AmountTextBox.Margin = new Padding(4, 3, 4, 3);
            AmountTextBox.Name = "AmountTextBox";
            AmountTextBox.PlaceholderText = "Amount";
            AmountTextBox.Size = new Size(221, 38);
            AmountTextBox.TabIndex = 54;
            ToolTip1.SetToolTip(AmountTextBox, "Use this Box to Calculate Change");
            // 
            // CustomersComboBox
            // 
            CustomersComboBox.Enabled = false;
            CustomersComboBox.FormattingEnabled = true;
            CustomersComboBox.Location = new Point(35, 20);
            CustomersComboBox.Margin = new Padding(4, 3, 4, 3);
            CustomersComboBox.Name = "CustomersComboBox";
            CustomersComboBox.Size = new Size(221, 23);
            CustomersComboBox.TabIndex = 62;
            // 
            // ExplanationTextBox
            // 
            ExplanationTextBox.Location = new Point(32, 249);
            ExplanationTextBox.Multiline = true;
            ExplanationTextBox.Name = "ExplanationTextBox";
            ExplanationTextBox.PlaceholderText = "Explanation";
            ExplanationTextBox.Size = new Size(221, 56);
            ExplanationTextBox.TabIndex = 63;
            // 
            // NewRefundControl
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(64, 32, 64);
            Controls.Add(ExplanationTextBox);
            Controls.Add(Label4);
            Controls.Add(Label3);
            Controls.Add(Label2);
            Controls.Add(BTNSave);
            Controls.Add(ChangeLabel);
            Controls.Add(TotalTextBox);
            Controls.Add(SaleIDComboBox);
            Controls.Add(AccountComboBox);
            Controls.Add(CustomersComboBox);
            Controls.Add(BTNCancel);
            Controls.Add(AmountTextBox);
            Name = "NewRefundControl";
            Size = new Size(289, 505);
            Load += NewRefundControl_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

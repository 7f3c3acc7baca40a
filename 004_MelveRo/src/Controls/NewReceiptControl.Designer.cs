namespace MelveRo.Controls
{
    partial class NewReceiptControl
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.BTNSave = new System.Windows.Forms.Button();
            this.ChangeLabel = new System.Windows.Forms.Label();
            this.SaleTotalTextBox = new System.Windows.Forms.TextBox();
            this.SaleIDComboBox = new System.Windows.Forms.ComboBox();
            this.AccountComboBox = new System.Windows.Forms.ComboBox();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BTNCancel = new System.Windows.Forms.Button();
            this.AmountTextBox = new System.Windows.Forms.TextBox();
            this.CustomersComboBox = new System.Windows.Forms.ComboBox();
            this.CreditCheckBox = new System.Windows.Forms.CheckBox();
            this.ExplanationTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.ForeColor = System.Drawing.Color.White;
            this.Label4.Location = new System.Drawing.Point(35, 62);
            this.Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(32, 15);
            this.Label4.TabIndex = 47;
            this.Label4.Text = "Total";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.ForeColor = System.Drawing.Color.White;
            this.Label3.Location = new System.Drawing.Point(32, 310);
            this.Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(45, 15);
            this.Label3.TabIndex = 46;
            this.Label3.Text = "Invoice";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.ForeColor = System.Drawing.Color.White;
            this.Label2.Location = new System.Drawing.Point(32, 370);
            this.Label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(52, 15);
            this.Label2.TabIndex = 45;
            this.Label2.Text = "Account";
            // 
            // BTNSave
            // 
            this.BTNSave.Location = new System.Drawing.Point(158, 457);
            this.BTNSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BTNSave.Name = "BTNSave";
            this.BTNSave.Size = new System.Drawing.Size(96, 27);
            this.BTNSave.TabIndex = 44;
            this.BTNSave.Text = "Submit";
            this.ToolTip1.SetToolTip(this.BTNSave, "Submit Without Printing");
            this.BTNSave.UseVisualStyleBackColor = true;
            this.BTNSave.Click += new System.EventHandler(this.BTNSave_Click);
            // 
            // ChangeLabel
            // 
            this.ChangeLabel.AutoSize = true;
            this.ChangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.ChangeLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ChangeLabel.Location = new System.Drawing.Point(32, 183);
            this.ChangeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ChangeLabel.Name = "ChangeLabel";
            this.ChangeLabel.Size = new System.Drawing.Size(62, 29);
            this.ChangeLabel.TabIndex = 43;
            this.ChangeLabel.Text = "0.00";
            // 
            // SaleTotalTextBox
            // 
            this.SaleTotalTextBox.Enabled = false;
            this.SaleTotalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.SaleTotalTextBox.Location = new System.Drawing.Point(35, 80);
            this.SaleTotalTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SaleTotalTextBox.Name = "SaleTotalTextBox";
            this.SaleTotalTextBox.Size = new System.Drawing.Size(221, 38);
            this.SaleTotalTextBox.TabIndex = 41;
            // 
            // SaleIDComboBox
            // 
            this.SaleIDComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.SaleIDComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.SaleIDComboBox.Enabled = false;
            this.SaleIDComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.SaleIDComboBox.FormattingEnabled = true;
            this.SaleIDComboBox.Location = new System.Drawing.Point(32, 326);
            this.SaleIDComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SaleIDComboBox.Name = "SaleIDComboBox";
            this.SaleIDComboBox.Size = new System.Drawing.Size(221, 28);
            this.SaleIDComboBox.TabIndex = 40;
            // 
            // AccountComboBox
            // 
            this.AccountComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.AccountComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.AccountComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.AccountComboBox.FormattingEnabled = true;
            this.AccountComboBox.Location = new System.Drawing.Point(32, 389);
            this.AccountComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.AccountComboBox.Name = "AccountComboBox";
            this.AccountComboBox.Size = new System.Drawing.Size(221, 28);
            this.AccountComboBox.TabIndex = 39;
            // 
            // BTNCancel
            // 
            this.BTNCancel.Location = new System.Drawing.Point(32, 457);
            this.BTNCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BTNCancel.Name = "BTNCancel";
            this.BTNCancel.Size = new System.Drawing.Size(108, 27);
            this.BTNCancel.TabIndex = 48;
            this.BTNCancel.Text = "Cancel";
            this.ToolTip1.SetToolTip(this.BTNCancel, "Cancel");
            this.BTNCancel.UseVisualStyleBackColor = true;
            this.BTNCancel.Click += new System.EventHandler(this.BTNCancel_Click);
            // 
            // AmountTextBox
            // 
            this.AmountTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.AmountTextBox.Location = new System.Drawing.Point(35, 142);
            this.AmountTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.AmountTextBox.Name = "AmountTextBox";
            this.AmountTextBox.PlaceholderText = "Amount";
            this.AmountTextBox.Size = new System.Drawing.Size(221, 38);
            this.AmountTextBox.TabIndex = 42;
            this.ToolTip1.SetToolTip(this.AmountTextBox, "Use this Box to Calculate Change");
            // 
            // CustomersComboBox
            // 
            this.CustomersComboBox.Enabled = false;
            this.CustomersComboBox.FormattingEnabled = true;
            this.CustomersComboBox.Location = new System.Drawing.Point(35, 20);
            this.CustomersComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CustomersComboBox.Name = "CustomersComboBox";
            this.CustomersComboBox.Size = new System.Drawing.Size(221, 23);
            this.CustomersComboBox.TabIndex = 50;
            // 
            // CreditCheckBox
            // 
            this.CreditCheckBox.AutoSize = true;
            this.CreditCheckBox.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.CreditCheckBox.Location = new System.Drawing.Point(32, 423);
            this.CreditCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CreditCheckBox.Name = "CreditCheckBox";
            this.CreditCheckBox.Size = new System.Drawing.Size(58, 19);
            this.CreditCheckBox.TabIndex = 62;
            this.CreditCheckBox.Text = "Credit";
            this.CreditCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExplanationTextBox
            // 
            this.ExplanationTextBox.Location = new System.Drawing.Point(35, 239);
            this.ExplanationTextBox.Multiline = true;
            this.ExplanationTextBox.Name = "ExplanationTextBox";
            this.ExplanationTextBox.PlaceholderText = "Explanation";
            this.ExplanationTextBox.Size = new System.Drawing.Size(218, 57);
            this.ExplanationTextBox.TabIndex = 63;
            // 
            // NewReceiptControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.Controls.Add(this.ExplanationTextBox);
            this.Controls.Add(this.CreditCheckBox);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.BTNSave);
            this.Controls.Add(this.ChangeLabel);
            this.Controls.Add(this.SaleTotalTextBox);
            this.Controls.Add(this.SaleIDComboBox);
            this.Controls.Add(this.AccountComboBox);
            this.Controls.Add(this.CustomersComboBox);
            this.Controls.Add(this.BTNCancel);
            this.Controls.Add(this.AmountTextBox);
            this.Name = "NewReceiptControl";
            this.Size = new System.Drawing.Size(289, 505);
            this.Load += new System.EventHandler(this.NewReceiptControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Button BTNSave;
        internal System.Windows.Forms.ToolTip ToolTip1;
        internal System.Windows.Forms.Label ChangeLabel;
        internal System.Windows.Forms.TextBox SaleTotalTextBox;
        internal System.Windows.Forms.ComboBox SaleIDComboBox;
        internal System.Windows.Forms.ComboBox AccountComboBox;
        internal System.Windows.Forms.Button BTNCancel;
        internal System.Windows.Forms.TextBox AmountTextBox;
        internal System.Windows.Forms.ComboBox CustomersComboBox;
        internal System.Windows.Forms.CheckBox CreditCheckBox;
        private System.Windows.Forms.TextBox ExplanationTextBox;
    }
}
